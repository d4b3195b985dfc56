using Builder.Base.db;

public sealed partial class PropertyEditorForm : Form
{
    private ProjectFileInfo fileInfo;
    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private Button button1;
    private Button button2;
    private Label label1;
    private TextBox textBox1;
    private Label label2;
    private Button button3;
    private TextBox textBox2;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private CheckBox checkBox4;
    private Button button4;
    private Label label3;

    internal PropertyEditorForm(ProjectFileInfo projectFileInfo)
    {
        InitializeComponent();
        // The file info is stored after the controls are built; this constructor copies none of
        // its values into the text boxes or check boxes.
        fileInfo = projectFileInfo;
    }

    protected override void Dispose(bool disposing)
    {
        // Managed components are freed only on an explicit Dispose and only when the container
        // exists; base.Dispose runs on both paths.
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
