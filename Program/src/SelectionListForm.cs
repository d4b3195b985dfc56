using Builder.Base;
using Builder.Base.db;

public sealed partial class SelectionListForm : Form
{
    private GridHost host;
    private System.ComponentModel.IContainer components;
    private TextBox textBox1;
    private Button button1;
    private Button button2;
    private TextBox textBox2;
    private TextBox textBox3;
    private Label label1;
    private Label label2;
    private TextBox textBox4;
    private Label label3;
    private TextBox textBox5;
    private Label label4;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private ListBox listBox1;
    private System.Windows.Forms.GroupBox groupBox3;

    public SelectionListForm(GridHost gridHost)
    {
        InitializeComponent();
        host = gridHost;
        // groupBox1, groupBox3 and radioButton2 are created by InitializeComponent, so these calls
        // must follow it.
        groupBox3.Hide();
        groupBox1.Hide();
        // The form opens with the first and third group boxes hidden and the second radio button
        // selected.
        radioButton2.Checked = true;
    }

    /// <summary>
    /// Starts as an empty array rather than null, so it can be enumerated before any selection is
    /// made.
    /// </summary>
    private int[] selectedIndices = [];

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each control is created first and then added to Controls, which makes the form dispose it.
    /// </summary>
    private void InitializeComponent()
    {
        groupBox1 = new GroupBox();
        radioButton2 = new RadioButton();
        groupBox3 = new GroupBox();
        Controls.Add(groupBox1);
        Controls.Add(radioButton2);
        Controls.Add(groupBox3);
    }
}
