/*
 * Keeps static fields shared by every instance: an initialized flag, three combo boxes, seven text
 * boxes and two check boxes. The empty constructor touches none of them.
 */
using System.Windows.Forms;

internal sealed class InputPanel
{
    static bool initialized;

    static ComboBox comboBox1;

    static TextBox textBox1;

    static TextBox textBox2;

    static ComboBox comboBox2;

    static TextBox textBox3;

    static TextBox textBox4;

    static TextBox textBox5;

    static TextBox textBox6;

    static TextBox textBox7;

    static ComboBox comboBox3;

    static CheckBox checkBox1;

    static CheckBox checkBox2;

    public InputPanel()
    {
    }
}
