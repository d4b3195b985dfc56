using System.Windows.Forms;
/// <summary>
/// All of its controls are static, so every instance shares them.
/// </summary>
internal sealed class ComboFieldPanel
{
    private static ComboBox typeComboBox = null;
    private static TextBox fieldTextBox1 = null;
    private static TextBox fieldTextBox2 = null;
    private static TextBox fieldTextBox3 = null;
    private static TextBox fieldTextBox4 = null;
    private static TextBox fieldTextBox5 = null;
    private static TextBox fieldTextBox6 = null;
    private static TextBox fieldTextBox7 = null;

    public ComboFieldPanel()
    {
    }
}
