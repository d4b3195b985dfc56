using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.Logging;

public sealed partial class ProgressDialog : Form, INameValidator
{
    private IContainer components = null;
    private Button firstButton;
    private Button secondButton;
    private TextBox outputTextBox;
    private PictureBox previewPictureBox;
    private Button thirdButton;
    private Button fourthButton;
    private Button fifthButton;

    public ProgressDialog()
    {
        // Builds the form's controls.
        fid();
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

    /// <summary>
    /// A name is valid when it is not blank and holds no character that a file name cannot hold.
    /// </summary>
    public bool IsValidName(string name) => !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;

    private void fid()
    {
    }
}
