/*
 * A form that lists the value of each entry in a dbList, in list order.
 */
using System.Windows.Forms;

public sealed partial class ValueListForm : Form
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ListBox lstDatas;

	public ValueListForm(Builder.Base.db.dbList ll)
    {
        this.InitializeComponent();

        for (int p = 0; p < ll.lValue.Count; p++)
        {
            // The explicit cast throws InvalidCastException for an element of another type,
            // leaving the list partly filled.
            Builder.Base.db.dbValue v = (Builder.Base.db.dbValue)ll.lValue[p];

            lstDatas.Items.Add(v.value);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        lstDatas = new ListBox();
        Controls.Add(lstDatas);
    }
}
