public sealed partial class AboutForm3 : Form
{
    private System.ComponentModel.IContainer components;
    private RichTextBox richTextBox1;
    private Button button1;
    private Button button2;

    public AboutForm3()
    {
        InitializeComponent();
        // Title and body text are assigned only after InitializeComponent, because richTextBox1 is
        // null until that call creates it.
        Text = Palette.lfs() + StringLookup.lho(-537367762);
        richTextBox1.Text = StringLookup.lho(-537367750) + Palette.lfr() + StringLookup.lho(-537368324) + Palette.lfr() + StringLookup.lho(-537368178);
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
    /// Creates richTextBox1 and adds it to Controls, so the form disposes it along with its other
    /// child controls.
    /// </summary>
    private void InitializeComponent()
    {
        richTextBox1 = new RichTextBox();
        Controls.Add(richTextBox1);
    }
}
