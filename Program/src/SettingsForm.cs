
public sealed partial class SettingsForm : Form
{
    private System.ComponentModel.IContainer components;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private Button button1;
    private Button button2;
    private TextBox textBox1;
    private Button button3;
    private Button button4;
    private TextBox textBox2;
    private Label label1;
    private Label label2;
    private TextBox textBox3;
    private ListBox listBox1;
    private ListBox listBox2;
    private Button button5;
    private Panel panel1;
    private GroupBox groupBox1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private GroupBox groupBox2;
    private Button button6;
    private Label label3;
    private ListBox listBox3;
    private Label label4;
    private ComboBox comboBox1;
    private Label label5;
    private TextBox textBox4;
    private Button button7;

    public SettingsForm()
    {
        InitializeComponent();
        base.CenterToParent();
        // Palette.lbu is static, so this hands panel1 to other code. It must follow
        // InitializeComponent, which creates panel1, and a later SettingsForm overwrites it.
        Palette.lbu = panel1;
    }

    /// <summary>
    /// Refreshes Palette.lbu and clears the shared data service. base.OnFormClosing is not called.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Refresh acts on whatever panel Palette.lbu now holds, which may belong to a newer form,
        // and throws if it is null.
        Palette.lbu.Refresh();
        // Code that reads ServiceHolder.dataService after this form starts closing gets null.
        ServiceHolder.dataService = null;
    }

    protected override void Dispose(bool disposing)
    {
        // On an explicit Dispose the designer container, if any, is freed; the base call always
        // releases the form itself.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        panel1 = new Panel();
        Controls.Add(panel1);
    }
}
