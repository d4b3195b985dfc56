/*
 * An options dialog of radio buttons and one button, tied to a ColumnNames set passed in by the
 * caller.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class OptionForm : Form
{
    private ColumnNames columnNames;
    private IContainer components;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private RadioButton radioButton4;
    private RadioButton radioButton5;
    private RadioButton radioButton6;
    private RadioButton radioButton7;
    private Button button1;
    private RadioButton radioButton8;
    private RadioButton radioButton9;

    public OptionForm(ColumnNames names)
    {
        InitializeComponent();
        // Stored after InitializeComponent, so columnNames is null during control setup. The form
        // holds a reference to the caller's object, and changes made through it are seen by the
        // caller.
        columnNames = names;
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
    }
}
