/// <summary>
/// Static label and text box that any code can reach.
/// </summary>
internal sealed class LabelTextHolder
{
    public static Label sharedLabel;
    public static TextBox sharedTextBox;

    public LabelTextHolder()
    {
    }

    /// <summary>
    /// Keeps the text of the grid's current cell in the shared text box.
    /// </summary>
    public static void Store(DataGridView grid)
    {
        if (sharedTextBox != null && grid.CurrentCell != null)
        {
            sharedTextBox.Text = System.Convert.ToString(grid.CurrentCell.Value);
        }
    }
}
