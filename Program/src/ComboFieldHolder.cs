/// <summary>
/// Declares private static references to a grid panel, ten combo boxes and four text boxes; being
/// static, each is shared by every instance, and the constructor sets none of them.
/// </summary>
internal sealed class ComboFieldHolder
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
    private static TextBox textBox1;
    private static ComboBox comboBox9;
    private static TextBox textBox2;
    private static ComboBox comboBox10;
    private static TextBox textBox3;
    private static TextBox textBox4;

    public ComboFieldHolder()
    {
    }
}
