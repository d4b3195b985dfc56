/*
 * Holds five static text boxes and one combo box, shared by all code in the process and null until
 * assigned.
 */
using System.Windows.Forms;

internal sealed class CoordinateInputHolder
{
    private static TextBox xTextBox;

    private static TextBox yTextBox;

    private static TextBox zTextBox;

    private static ComboBox unitComboBox;

    private static TextBox widthTextBox;

    private static TextBox heightTextBox;
}
