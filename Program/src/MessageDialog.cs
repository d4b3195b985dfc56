/*
 * A message window: the title goes into the caption, the message goes into a text box, and the
 * detail text is kept in a field.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MessageDialog : Form
{
    private IContainer components;
    private TextBox messageTextBox;
    private Button button1;
    private Button button2;
    private CheckBox checkBox1;
    private PictureBox pictureBox1;
    /// <summary>
    /// Starts empty so the field is not null before the constructor sets it; a null detailText
    /// still overwrites it.
    /// </summary>
    private string detail = string.Empty;

    public MessageDialog(string title, string message, string detailText)
    {
        // Creates messageTextBox, which the following lines write to.
        InitializeComponent();
        this.Text = title;
        messageTextBox.Text = message;
        detail = detailText;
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
        messageTextBox = new TextBox();
        Controls.Add(messageTextBox);
    }
}
