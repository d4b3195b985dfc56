/*
 * Holds the fields of a form with a group box, two radio buttons and two buttons. The constructor
 * runs InitializeComponent, and Dispose releases the components container before the base form
 * disposes.
 */
using System.Windows.Forms;

public sealed partial class ChoiceDialog2 : Form
{
    private System.ComponentModel.IContainer components = null;

    private GroupBox groupBox1;

    private RadioButton radioButton1;

    private RadioButton radioButton2;

    private Button button1;

    private Button button2;

    public ChoiceDialog2()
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
