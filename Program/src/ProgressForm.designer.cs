using System.Windows.Forms;
using System.Collections.Generic;

internal sealed partial class ProgressForm : System.Windows.Forms.Form
{
    private DataCache cache;

    private List<string> selectedItems;

    private List<string> removedItems;

    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    private Label Label1;
    private Label Label3;
    private Button btnSel;
    private Label Label2;
    private Button btnCancel;
    private Button btnApply;
    private Button btnAdd;
    private Label Label4;
    private ListBox lbSelect;
    private Button btnRemove;
    private ListBox lbRemove;
    private Button btnClose;

    private void cnc()
    {
        Label1 = new Label();
        Label1.AutoSize = true;
        Controls.Add(Label1);
        AutoSize = true;
    }
}
