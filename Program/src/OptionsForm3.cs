/*
 * Declares a form with a group box, two check boxes, two buttons and two bool option fields. The
 * constructor runs InitializeComponent, and Dispose releases the components container when
 * disposing is true.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class OptionsForm3 : Form
{
    bool firstOption;

    bool secondOption;

    private System.ComponentModel.IContainer components = null;

    private GroupBox groupBox1;

    private CheckBox checkBox1;

    private CheckBox checkBox2;

    private Button button1;

    private Button button2;

    public OptionsForm3()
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
