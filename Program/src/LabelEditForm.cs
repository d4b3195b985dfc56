/*
 * An edit dialog for one label, with a text box and two buttons. The label and its original and
 * new text are kept in static fields.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class LabelEditForm : Form
{
    private IContainer components;
    private Button button1;
    private TextBox textBox1;
    private Button button2;

    public LabelEditForm(Builder.Base.db.dbLabel label)
    {
        // Set before InitializeComponent, so control setup already sees the label. The field is
        // static, so this replaces the label of any earlier instance still open.
        currentLabel = label;
        InitializeComponent();
    }

    private static Builder.Base.db.dbLabel currentLabel = null;
    /// <summary>
    /// These are initialized once per type load, not once per form, so a second form starts with
    /// whatever the first one left here.
    /// </summary>
    private static string originalText = string.Empty;
    private static string newText = string.Empty;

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
