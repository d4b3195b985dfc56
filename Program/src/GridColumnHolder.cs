/*
 * Wraps one DataGridView with a settings prefix, a grid name, a loading flag and a fixed empty
 * list of hidden columns; a nested entry pairs a column with its holder.
 */
using System.Windows.Forms;

internal sealed class GridColumnHolder
{
    internal GridColumnHolder(System.Windows.Forms.DataGridView dataGridView)
    {
        grid = dataGridView;
    }

    private static readonly string settingsPrefix = StringLookup.lho(-537270328);
    internal static string gridName = StringLookup.lho(-537270317);

    private readonly System.Windows.Forms.DataGridView grid;
    private bool loading;
    private readonly string[] hiddenColumns = [];

    private sealed class GridColumnEntry
    {
        public System.Windows.Forms.DataGridViewColumn column;
        public GridColumnHolder owner;
    }
}
