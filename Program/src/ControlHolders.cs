/*
 * Five holder classes, each keeping the controls for one screen in private static fields: grid
 * panels, combo boxes and text boxes. Because the fields are static, one set exists per process.
 * All code in a class shares it, so two screens of the same kind open at once would write into the
 * same references, and the later one would replace the earlier. None of these classes has instance
 * state.
 */
using System.Windows.Forms;

/// <summary>
/// One grid panel, fourteen combo boxes and ten text boxes.
/// </summary>
internal sealed class SearchFormControls
{
    /// <summary>
    /// Null until assigned, like every field in these holders; code that reads one must expect null
    /// before its screen fills it.
    /// </summary>
    private static GridPanel gridPanel;
    private static ComboBox comboBox1;
    private static ComboBox comboBox2;
    private static ComboBox comboBox3;
    private static ComboBox comboBox4;
    private static ComboBox comboBox5;
    private static ComboBox comboBox6;
    private static ComboBox comboBox7;
    private static ComboBox comboBox8;
    private static TextBox textBox1;
    private static ComboBox comboBox9;
    private static TextBox textBox2;
    private static ComboBox comboBox10;
    private static TextBox textBox3;
    private static ComboBox comboBox11;
    private static TextBox textBox4;
    private static ComboBox comboBox12;
    private static TextBox textBox5;
    private static ComboBox comboBox13;
    private static TextBox textBox6;
    private static TextBox textBox7;
    private static ComboBox comboBox14;
    private static TextBox textBox8;
    private static TextBox textBox9;
    private static TextBox textBox10;
}

/// <summary>
/// One grid panel, six combo boxes and three text boxes.
/// </summary>
internal sealed class FilterControls
{
    private static GridPanel gridPanel;
    private static ComboBox comboBox1;
    private static ComboBox comboBox2;
    private static ComboBox comboBox3;
    private static ComboBox comboBox4;
    private static ComboBox comboBox5;
    private static ComboBox comboBox6;
    private static TextBox textBox1;
    private static TextBox textBox2;
    private static TextBox textBox3;
}

/// <summary>
/// One grid panel, five combo boxes and nine text boxes.
/// </summary>
internal sealed class ItemEditControls
{
    private static GridPanel gridPanel;
    private static ComboBox comboBox1;
    private static ComboBox comboBox2;
    private static ComboBox comboBox3;
    private static ComboBox comboBox4;
    private static ComboBox comboBox5;
    private static TextBox textBox1;
    private static TextBox textBox2;
    private static TextBox textBox3;
    private static TextBox textBox4;
    private static TextBox textBox5;
    private static TextBox textBox6;
    private static TextBox textBox7;
    private static TextBox textBox8;
    private static TextBox textBox9;
}

/// <summary>
/// The only holder without a grid panel: six combo boxes and fifteen text boxes.
/// </summary>
internal sealed class ReportControls
{
    private static ComboBox comboBox1;
    private static ComboBox comboBox2;
    private static ComboBox comboBox3;
    private static ComboBox comboBox4;
    private static ComboBox comboBox5;
    private static ComboBox comboBox6;
    private static TextBox textBox1;
    private static TextBox textBox2;
    private static TextBox textBox3;
    private static TextBox textBox4;
    private static TextBox textBox5;
    private static TextBox textBox6;
    private static TextBox textBox7;
    private static TextBox textBox8;
    private static TextBox textBox9;
    private static TextBox textBox10;
    private static TextBox textBox11;
    private static TextBox textBox12;
    private static TextBox textBox13;
    private static TextBox textBox14;
    private static TextBox textBox15;
}

/// <summary>
/// One grid panel, nine combo boxes and five text boxes.
/// </summary>
internal sealed class ExportControls
{
    private static GridPanel gridPanel;
    private static ComboBox comboBox1;
    private static ComboBox comboBox2;
    private static ComboBox comboBox3;
    private static ComboBox comboBox4;
    private static ComboBox comboBox5;
    private static ComboBox comboBox6;
    private static ComboBox comboBox7;
    private static ComboBox comboBox8;
    private static ComboBox comboBox9;
    private static TextBox textBox1;
    private static TextBox textBox2;
    private static TextBox textBox3;
    private static TextBox textBox4;
    private static TextBox textBox5;
}
