partial class ValueEntryForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button OprMismatchOK;
    private System.Windows.Forms.TextBox OprMismatchName;
    private System.Windows.Forms.TextBox OprMismatchList;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Button OprMismatchCancel;
    private System.Windows.Forms.ListBox OprMismatchListbox;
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

    private void bxm()
    {
    }
}
