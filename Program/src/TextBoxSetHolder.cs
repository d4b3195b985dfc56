/// <summary>
/// Declares fourteen private static text box references. Static fields belong to the type, so all
/// instances share them and they outlive any one form; the parameterless constructor assigns none
/// of them.
/// </summary>
internal sealed class TextBoxSetHolder
{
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

    public TextBoxSetHolder()
    {
    }
}
