/*
 * Declares a form holding two buttons and a rich text box. Construction runs InitializeComponent,
 * and Dispose releases the components container on an explicit dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class NotesForm : Form
{
    private System.ComponentModel.IContainer components = null;

    private Button button1;

    private Button button2;

    private RichTextBox richTextBox1;

    public NotesForm()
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
