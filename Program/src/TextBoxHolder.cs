/// <summary>
/// Declares ten private static text box references. As static fields they are shared by every
/// instance, and the constructor sets none of them.
/// </summary>
internal sealed class TextBoxHolder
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

    public TextBoxHolder()
    {
    }
}
