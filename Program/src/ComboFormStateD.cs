/// <summary>
/// Declares private static references, shared by every instance, to a grid panel, six combo boxes
/// and three text boxes; the constructor sets none of them.
/// </summary>
internal sealed class ComboFormStateD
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

    public ComboFormStateD()
    {
    }
}
