using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.Logging;
using Builder.PDF.Core;

public sealed partial class NoteDialog : Form
        {
    /// <summary>
    /// Static, so a new dialog replaces the text kept for all of them.
    /// </summary>
    private static string noteText = string.Empty;
    private IContainer components = null;
    private GroupBox noteGroupBox;
    private Label noteLabel;
    private TextBox noteTextBox;
    private ListBox noteListBox;
    private Button closeButton;

    /// <summary>
    /// The controls are built before the text is stored.
    /// </summary>
    public NoteDialog(string text)
    {
        feg();
        noteText = text;
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void feg()
    {
    }
}
