/*
 * An options dialog over a LibraryService, laid out as groups of text boxes, check boxes, radio
 * buttons and buttons. Two static path strings, defaultPath from StringLookup and lastPath
 * starting empty, are shared by all instances.
 */
using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class OptionsForm : Form
{
    private LibraryService libraryService;
    private IContainer components;
    private GroupBox groupBox1;
    private Label label1;
    private TextBox textBox1;
    private Button button1;
    private Button button2;
    private TextBox textBox2;
    private CheckBox checkBox1;
    private GroupBox groupBox2;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private GroupBox groupBox3;
    private GroupBox groupBox4;
    private RadioButton radioButton3;
    private RadioButton radioButton4;
    private RadioButton radioButton5;
    private TextBox textBox3;
    private CheckBox checkBox2;
    private GroupBox groupBox5;
    private GroupBox groupBox6;
    private CheckBox checkBox3;
    private Label label2;
    private TextBox textBox4;
    private Label label3;
    private Button button3;
    private CheckBox checkBox4;
    private GroupBox groupBox7;
    private Label label4;
    private Button button4;
    private Label label5;
    private Button button5;
    private Button button6;
    private Button button7;
    private CheckBox checkBox5;

    internal OptionsForm(LibraryService service)
    {
        InitializeComponent();
        // Set after InitializeComponent, so libraryService is null while the controls are built.
        libraryService = service;
    }

    /// <summary>
    /// Fetched once, when the type first loads, and then shared by every instance.
    /// </summary>
    private static string defaultPath = StringLookup.Get(-537304597);
    /// <summary>
    /// Static, so a value stored by one form is seen by the next form opened in the same process.
    /// </summary>
    private static string lastPath = string.Empty;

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
