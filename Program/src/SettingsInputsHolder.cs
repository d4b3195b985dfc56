/*
 * Holds static references to one mode combo box and twenty-one text boxes, inputBox1 to
 * inputBox21. Being static, the same controls are shared by all code in the process. They start
 * null and nothing here assigns them, so readers must wait until they are set.
 */
using System.Windows.Forms;

internal sealed class SettingsInputsHolder
{
    private static ComboBox modeComboBox;

    private static TextBox inputBox1;

    private static TextBox inputBox2;

    private static TextBox inputBox3;

    private static TextBox inputBox4;

    private static TextBox inputBox5;

    private static TextBox inputBox6;

    private static TextBox inputBox7;

    private static TextBox inputBox8;

    private static TextBox inputBox9;

    private static TextBox inputBox10;

    private static TextBox inputBox11;

    private static TextBox inputBox12;

    private static TextBox inputBox13;

    private static TextBox inputBox14;

    private static TextBox inputBox15;

    private static TextBox inputBox16;

    private static TextBox inputBox17;

    private static TextBox inputBox18;

    private static TextBox inputBox19;

    private static TextBox inputBox20;

    private static TextBox inputBox21;
}
