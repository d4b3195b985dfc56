/*
 * Declares a form with five buttons, a group box, a text box and a status strip with one status
 * label. The constructor calls InitializeComponent, and Dispose frees the components container
 * only when disposing is true, before the base Form disposes.
 */
using Builder.Base;
using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.Logging;
using System.Runtime.CompilerServices;

public sealed partial class MainToolForm : Form
{
    private System.ComponentModel.IContainer components = null;

    private Button button1;

    private Button button2;

    private Button button3;

    private StatusStrip statusStrip1;

    private ToolStripStatusLabel statusLabel1;

    private Button button4;

    private GroupBox groupBox1;

    private TextBox textBox1;

    private Button button5;

    public MainToolForm()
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
