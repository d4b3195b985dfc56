/*
 * Declares a form with two group boxes, two labels, two text boxes, three buttons, two check boxes
 * and four radio buttons, and can be tied to a PdfExtractionJob. Both constructors run
 * InitializeComponent first, and the one that takes a job then stores it. Dispose frees the
 * components container on an explicit dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class ReportForm : Form
{
    PdfExtractionJob extractionJob;

    private IContainer components = null;

    private GroupBox groupBox1;

    private Label label1;

    private TextBox textBox1;

    private Label label2;

    private TextBox textBox2;

    private Button button1;

    private CheckBox checkBox1;

    private CheckBox checkBox2;

    private Button button2;

    private RadioButton radioButton1;

    private RadioButton radioButton2;

    private Button button3;

    private GroupBox groupBox2;

    private RadioButton radioButton3;

    private RadioButton radioButton4;

    public ReportForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Keeps the job for use by the form; the parameterless constructor leaves it null.
    /// </summary>
    internal ReportForm(PdfExtractionJob job)
    {
        InitializeComponent();
        // Stored after InitializeComponent, so the controls already exist when the job is set.
        extractionJob = job;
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
