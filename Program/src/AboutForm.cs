/*
 * An About window holding labels and two picture boxes. Its constructor builds the controls
 * through InitializeComponent, and Dispose frees the designer container before Form does the rest
 * of the cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class AboutForm : Form
{
    private IContainer components;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private Label label8;
    private Label label9;

    public AboutForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is freed only on an explicit Dispose and only when it exists, so a
        // finalizer pass or an unused container skips this step.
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
