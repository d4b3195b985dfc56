/*
 * A dialog with three radio buttons in a group and two buttons; the selected mode is held in the
 * internal choice field.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ChoiceForm : Form
{
    private IContainer components;
    private RadioButton radioButton1;
    private GroupBox groupBox1;
    private Label label1;
    private Button button1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private Button button2;
    /// <summary>
    /// Starts as Extended, so code that reads it without any change made in the dialog gets
    /// Extended.
    /// </summary>
    internal DisplayOptions.SelectionMode choice = DisplayOptions.SelectionMode.Extended;

    public ChoiceForm()
    {
        InitializeComponent();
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
