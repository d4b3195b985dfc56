/*
 * Declares a form with a group box, four buttons, three labels and one text box. The constructor
 * builds the controls through InitializeComponent, and Dispose releases the components container
 * when called with disposing set.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class EntryForm : Form
{
    private System.ComponentModel.IContainer components = null;

    private GroupBox groupBox1;

    private Button button1;

    private Button button2;

    private Label label1;

    private Label label2;

    private TextBox textBox1;

    private Button button3;

    private Button button4;

    private Label label3;

    public EntryForm()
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
