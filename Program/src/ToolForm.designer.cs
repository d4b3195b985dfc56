partial class ToolForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox MoveShapeGroupBox;
    private System.Windows.Forms.Label DunitLB;
    private System.Windows.Forms.TextBox dybox;
    private System.Windows.Forms.TextBox dxbox;
    private System.Windows.Forms.TextBox ddegreebox;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Button MoveShapeCancelButton;
    private System.Windows.Forms.Button MoveApplyButton;
    private System.Windows.Forms.CheckedListBox CurrentLayerCheckedListBox;
    private System.Windows.Forms.CheckedListBox AllLayerCheckedListBox;
    private System.Windows.Forms.Label selectShapesLabel;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button ZoomOutButton;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button ZoomInButton;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.CheckedListBox dbDisplayLayerCheckedListBox;
    private System.Windows.Forms.Button dbSelectAllButton;
    private System.Windows.Forms.Button MoveShapeAllCancelButton;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void lzp()
    {
    }
}
