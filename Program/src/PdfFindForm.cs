/*
 * A find dialog for PDF text with a search box, two check boxes and three buttons. It keeps the
 * ExplorerForm passed to it and a find-info object.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class PdfFindForm : Form
{
    /// <summary>
    /// The constructor does not set this field, so it stays null until other code in the class
    /// assigns it.
    /// </summary>
    private Builder.PDF.Core.PDFFindInfo findInfo;
    private ExplorerForm explorerForm;
    private IContainer components;
    private TextBox textBox1;
    private Label label1;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private Button button1;
    private Button button2;
    private Button button3;

    public PdfFindForm(ExplorerForm explorer)
    {
        InitializeComponent();
        explorerForm = explorer;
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
