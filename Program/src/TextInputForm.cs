public sealed partial class TextInputForm : Form
{
    private System.ComponentModel.IContainer components;
    private Button button1;
    private Button button2;
    private TextBox textBox1;
    private TextBox textBox2;
    private TextBox textBox3;
    private Label label1;
    private Label label2;
    private Label label3;
    private TextBox textBox4;
    private CheckBox checkBox1;
    private Label label4;

    public TextInputForm(string name, string value, int mode)
    {
        InitializeComponent();
        // These fields are static, so each new form overwrites the values an earlier one stored,
        // and they keep the last values after the form closes.
        initialName = name;
        initialValue = value;
        initialMode = mode;
    }
    /// <summary>
    /// Static initializers run before the first constructor, so the empty text and mode 0 hold only
    /// until a form is created.
    /// </summary>
    private static string initialName = string.Empty;
    private static string initialValue = string.Empty;
    private static int initialMode = 0;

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
