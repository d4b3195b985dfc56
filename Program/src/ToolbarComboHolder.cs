/*
 * Holds a static GridPanel and five static combo boxes, shared process-wide and null until
 * assigned.
 */
using System.Windows.Forms;

internal sealed class ToolbarComboHolder
{
    private static GridPanel gridPanel;

    private static ComboBox comboBox1;

    private static ComboBox comboBox2;

    private static ComboBox comboBox3;

    private static ComboBox comboBox4;

    private static ComboBox comboBox5;
}
