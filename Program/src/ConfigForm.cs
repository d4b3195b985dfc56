/*
 * A settings dialog over a ProjectFileInfo. The constructor builds the buttons, text boxes, check
 * boxes, combo box and labels, then keeps the file info in projectFileInfo for the rest of the
 * form.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ConfigForm : Form
{
    private ProjectFileInfo projectFileInfo;
    private IContainer components;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private TextBox textBox1;
    private Button button5;
    private GroupBox groupBox1;
    private CheckBox checkBox1;
    private Label label1;
    private Label label2;
    private TextBox textBox2;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private CheckBox checkBox4;
    private GroupBox groupBox2;
    private CheckBox checkBox5;
    private TextBox textBox3;
    private Label label3;
    private Button button6;
    private Label label4;
    private ComboBox comboBox1;
    private Label label5;

    internal ConfigForm(ProjectFileInfo fileInfo)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so projectFileInfo is still null while the controls
        // are set up.
        projectFileInfo = fileInfo;
    }

    protected override void Dispose(bool disposing)
    {
        // Only the designer container is freed here; the form does not dispose the file info it
        // was given.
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
