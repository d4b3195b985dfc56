/*
 * Holds a GridPanel, five combo boxes and three text boxes as static fields shared by every
 * instance; the constructor sets none of them.
 */
using Builder.Base.Logging;
using System.Windows.Forms;

internal sealed class FilterPanel
{
    private static GridPanel grid;

    private static ComboBox comboBox1;

    private static ComboBox comboBox2;

    private static ComboBox comboBox3;

    private static ComboBox comboBox4;

    private static ComboBox comboBox5;

    private static TextBox textBox1;

    private static TextBox textBox2;

    private static TextBox textBox3;

    public FilterPanel()
    {
    }
}
