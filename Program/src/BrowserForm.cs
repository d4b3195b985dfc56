/*
 * Shows a web browser control in nested split containers, with labels, a picture box and two
 * buttons, and keeps an update checker supplied by the caller. The controls are built before the
 * checker is stored, and disposal frees only the components container before handing off to Form.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class BrowserForm : Form
{
    private UpdateChecker updateChecker;
    private IContainer components;
    private Label label1;
    private PictureBox pictureBox1;
    private Label label2;
    private Button button1;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Button button2;
    private WebBrowser webBrowser1;
    private SplitContainer splitContainer1;
    private SplitContainer splitContainer2;
    private Label label8;
    private SplitContainer splitContainer3;
    private Panel panel1;

    /// <summary>
    /// The checker is stored after InitializeComponent. The form only keeps the reference and does
    /// not own or dispose it.
    /// </summary>
    public BrowserForm(UpdateChecker checker)
    {
        InitializeComponent();
        updateChecker = checker;
    }

    protected override void Dispose(bool disposing)
    {
        // When disposing is false, as on finalization, the container is left alone and only the
        // base cleanup runs.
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
