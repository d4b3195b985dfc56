/*
 * Declares a form with seven labels, a combo box, three list boxes, three text boxes, four
 * buttons, two group boxes, and a status strip with one status label. Construction runs
 * InitializeComponent. Dispose frees the components container only on an explicit dispose, that is
 * when disposing is true and the container is not null, and then always hands off to the base
 * Form.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ComponentSearchForm : Form
{
    private IContainer components = null;

    private Label label1;

    private ComboBox comboBox1;

    private Label label2;

    private ListBox listBox1;

    private ListBox listBox2;

    private Label label3;

    private TextBox textBox1;

    private Button button1;

    private Label label4;

    private TextBox textBox2;

    private Button button2;

    private Button button3;

    private GroupBox groupBox1;

    private GroupBox groupBox2;

    private StatusStrip statusStrip1;

    private Button button4;

    private TextBox textBox3;

    private Label label5;

    private ToolStripStatusLabel statusLabel1;

    private ListBox listBox3;

    private Label label6;

    private Label label7;

    public ComponentSearchForm()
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
