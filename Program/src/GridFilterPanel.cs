/*
 * Declares static slots for a grid panel, seven combo boxes and two text boxes, shared by every
 * instance; the constructor does nothing.
 */
using System.Windows.Forms;

internal sealed class GridFilterPanel
{
    static GridPanel grid;

    static ComboBox comboBox1;

    static ComboBox comboBox2;

    static ComboBox comboBox3;

    static ComboBox comboBox4;

    static ComboBox comboBox5;

    static ComboBox comboBox6;

    static TextBox textBox1;

    static TextBox textBox2;

    static ComboBox comboBox7;

    public GridFilterPanel()
    {
    }
}
