public sealed partial class ListEditorForm : Form
{
    private string[] items;
    private ProjectView view;
    private System.ComponentModel.IContainer components;
    private ListBox listBox1;
    private GroupBox groupBox1;
    private Button button1;
    private Button button2;
    private Label label1;
    private TextBox textBox1;
    private Label label2;
    private TextBox textBox2;
    private Button button3;
    private CheckBox checkBox1;
    private ComboBox comboBox1;
    private Label label3;
    private Button button4;
    private Button button5;
    private ComboBox comboBox2;
    private Label label4;
    private ComboBox comboBox3;

    internal ListEditorForm(ProjectView projectView)
    {
        InitializeComponent();
        // The project view is stored after InitializeComponent, so it is not yet set while the
        // controls are being built.
        view = projectView;
    }

    protected override void Dispose(bool disposing)
    {
        // disposing is true only on an explicit Dispose call. On the finalizer path the designer
        // container is left alone, and base.Dispose always runs to free the window handle.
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
