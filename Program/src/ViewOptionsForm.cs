using Builder.Base.db;

public sealed partial class ViewOptionsForm : Form
{
    /// <summary>
    /// The constructor does not set job, so it stays null until something assigns it.
    /// </summary>
    private PdfExtractionJob job;
    private System.ComponentModel.IContainer components;
    private Button button1;
    private GroupBox groupBox1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private Button button2;
    private GroupBox groupBox2;
    private RadioButton radioButton3;
    private RadioButton radioButton4;
    private TextBox textBox1;
    private Label label1;
    private TextBox textBox2;
    private Label label2;
    private Label label3;

    public ViewOptionsForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The designer components are freed only on an explicit Dispose with a container present;
        // the base Form cleanup follows on every path.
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
