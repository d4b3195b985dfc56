/*
 * A tabbed settings window whose two pages hold combo boxes, list boxes, text boxes, buttons and a
 * checked list box, and which works on an extraction object supplied by the caller. The
 * constructor builds the controls before it stores that object. A static record is shared by every
 * instance, while the other fields belong to one form. Disposal frees only the components
 * container.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SettingsTabForm : Form
{
    /// <summary>
    /// Static, so one record is shared by every SettingsTabForm and survives closing the form.
    /// </summary>
    private static Builder.Base.db.dbPptRecord record;
    /// <summary>
    /// This field belongs to one instance, unlike record, so each open form keeps the extraction
    /// object it was given.
    /// </summary>
    private ExtractionBase extraction;
    /// <summary>
    /// It holds a value only if something assigns it, and Dispose checks for null before freeing
    /// it.
    /// </summary>
    private IContainer components;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private Panel panel1;
    private GroupBox groupBox1;
    private ComboBox comboBox1;
    private ListBox listBox1;
    private GroupBox groupBox2;
    private Button button1;
    private Button button2;
    private Button button3;
    private TextBox textBox1;
    private Label label1;
    private ComboBox comboBox2;
    private Label label2;
    private ComboBox comboBox3;
    private Label label3;
    private TextBox textBox2;
    private Label label4;
    private ComboBox comboBox4;
    private Label label5;
    private TextBox textBox3;
    private Label label6;
    private ComboBox comboBox5;
    private Label label7;
    private TextBox textBox4;
    private Label label8;
    private TextBox textBox5;
    private TabPage tabPage2;
    private GroupBox groupBox3;
    private TextBox textBox6;
    private Label label9;
    private Label label10;
    private TextBox textBox7;
    private TextBox textBox8;
    private TextBox textBox9;
    private TextBox textBox10;
    private Label label11;
    private Label label12;
    private Button button4;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private Button button9;
    private Button button10;
    private Button button11;
    private Button button12;
    private Button button13;
    private Label label13;
    private Label label14;
    private ComboBox comboBox6;
    private ListBox listBox2;
    private ListBox listBox3;
    private ListBox listBox4;
    private Label label15;
    private Label label16;
    private TextBox textBox11;
    private Label label17;
    private CheckedListBox checkedListBox1;
    private Label label18;
    private ComboBox comboBox7;
    private ComboBox comboBox8;
    private Button button14;
    private Button button15;
    private GroupBox groupBox4;
    private GroupBox groupBox5;

    /// <summary>
    /// Keeps a reference to the caller's extraction object rather than a copy of it.
    /// </summary>
    public SettingsTabForm(ExtractionBase extractionBase)
    {
        // This runs first, so extraction is still null while the controls are being created.
        InitializeComponent();
        extraction = extractionBase;
    }

    /// <summary>
    /// Overridden with an empty body, so closing neither raises the FormClosing event for
    /// subscribers nor runs any handling here.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // The base call runs in both cases, so Form releases its window handle and child controls.
        // The static record is not cleared here and stays set for later forms.
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}
