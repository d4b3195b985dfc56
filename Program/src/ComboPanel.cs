using System.Windows.Forms;
/// <summary>
/// All of its controls are static, so every instance shares them.
/// </summary>
internal sealed class ComboPanel
{
    private static GridPanel gridPanel = null;
    private static ComboBox firstComboBox = null;
    private static ComboBox secondComboBox = null;
    private static ComboBox thirdComboBox = null;
    private static ComboBox fourthComboBox = null;
    private static ComboBox fifthComboBox = null;
    private static TextBox firstTextBox = null;
    private static TextBox secondTextBox = null;

    public ComboPanel()
    {
    }
}
