using Builder.Base.db;

public sealed partial class SimpleDialogForm : Form, INameValidator
{
    /// <summary>
    /// Also implements INameValidator, so the form can be handed to code that validates names.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Button button1;
    private TextBox textBox1;
    private Button button2;

    /// <summary>
    /// Builds only the designer controls.
    /// </summary>
    public SimpleDialogForm()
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

    /// <summary>
    /// A name is valid when it is not blank and holds no character that a file name cannot hold.
    /// </summary>
    public bool IsValidName(string name) => !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;

    private void InitializeComponent()
    {
    }
}
