/*
 * Edits one of thirteen values. The first value is shown in textBox1, and all thirteen are copied
 * into static fields.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class PropertyEditForm : Form
{
    private IContainer components;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private Button button1;
    private TextBox textBox1;

    public PropertyEditForm(string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8, string arg9, string arg10, string arg11, string arg12, string arg13)
    {
        InitializeComponent();
        // textBox1 exists only after InitializeComponent, so this line must stay below that call.
        textBox1.Text = arg1;
        // Each field is static, so opening a second form overwrites the values of one already
        // open, and all instances read the same thirteen strings.
        value1 = arg1;
        value2 = arg2;
        value3 = arg3;
        value4 = arg4;
        value5 = arg5;
        value6 = arg6;
        value7 = arg7;
        value8 = arg8;
        value9 = arg9;
        value10 = arg10;
        value11 = arg11;
        value12 = arg12;
        value13 = arg13;
    }

    /// <summary>
    /// The constructor does not reset this, so it keeps whatever the last form left; it starts at 0
    /// when the type loads.
    /// </summary>
    private static int selectedIndex = 0;
    private static string value1 = string.Empty;
    private static string value2 = string.Empty;
    private static string value3 = string.Empty;
    private static string value4 = string.Empty;
    private static string value5 = string.Empty;
    private static string value6 = string.Empty;
    private static string value7 = string.Empty;
    private static string value8 = string.Empty;
    private static string value9 = string.Empty;
    private static string value10 = string.Empty;
    private static string value11 = string.Empty;
    private static string value12 = string.Empty;
    private static string value13 = string.Empty;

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
        textBox1 = new TextBox();
        Controls.Add(textBox1);
    }
}
