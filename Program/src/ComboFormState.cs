/// <summary>
/// Declares private static references to one grid panel, six combo boxes and nineteen text boxes.
/// Because they are static, every instance shares a single set of these fields, so a value stored
/// through one instance is seen through all of them. The constructor takes no arguments and assigns
/// none of the fields.
/// </summary>
internal sealed class ComboFormState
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
    private static TextBox textBox16;
    private static TextBox textBox17;
    private static TextBox textBox18;
    private static TextBox textBox19;

    public ComboFormState()
    {
    }
}
