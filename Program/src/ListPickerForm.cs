/*
 * Windows Forms dialog with two list boxes and a label, which releases its component container
 * when disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ListPickerForm : Form
{
    private IContainer components = null;

    private ListBox listBox1;

    private ListBox listBox2;

    private Label label1;

    public ListPickerForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // components stays null unless something assigns it, so this check avoids a null
        // dereference, while the base disposal runs either way.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}
