/*
 * A window that declares two tab pages, two panels, four list boxes and two buttons. The
 * constructor builds them through InitializeComponent, and Dispose frees the designer container.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class TransferForm : Form
{
    private IContainer components;
    private ListBox listBox1;
    private ListBox listBox2;
    private Button button1;
    private Panel panel1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private Panel panel2;
    private ListBox listBox3;
    private ListBox listBox4;
    private Button button2;

    public TransferForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // Frees the container only on an explicit Dispose and only if it was created.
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
