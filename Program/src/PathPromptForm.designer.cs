public sealed partial class PathPromptForm : System.Windows.Forms.Form
{
    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.CheckedListBox ExcludeAllOtherLayerCheckedListBox;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label5;
    private System.Windows.Forms.CheckedListBox ShowLayerCheckedListBox;
    private System.Windows.Forms.CheckedListBox JumpToLayerCheckedListBox;
    private System.Windows.Forms.Button SmartViewOKButton;
    private System.Windows.Forms.Label Label1;

    private void cla()
    {
    }
}
