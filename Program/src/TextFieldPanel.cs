using System.Windows.Forms;
/// <summary>
/// All of its controls are static and start null, so every instance shares them.
/// </summary>
internal sealed class TextFieldPanel
{
    private static TextBox nameTextBox = null;
    private static TextBox partTextBox = null;
    private static TextBox valueTextBox = null;
    private static ComboBox typeComboBox = null;
    private static ComboBox seriesComboBox = null;
    private static ComboBox packageComboBox = null;
    private static TextBox fieldTextBox1 = null;
    private static TextBox fieldTextBox2 = null;
    private static TextBox fieldTextBox3 = null;
    private static TextBox fieldTextBox4 = null;
    private static TextBox fieldTextBox5 = null;
    private static TextBox fieldTextBox6 = null;
    private static TextBox fieldTextBox7 = null;
    private static TextBox fieldTextBox8 = null;
    private static ComboBox unitComboBox = null;
    private static ComboBox statusComboBox = null;

    public TextFieldPanel()
    {
    }
}
