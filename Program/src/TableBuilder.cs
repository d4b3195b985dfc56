/*
 * Builds a DataTable with the six text columns in columnNames and one row per terminal name,
 * filling only the first column. It then hands the table to a RecordHandler made for the pack and
 * records the pack's name. An empty array gives the columns but no rows.
 */
using System.Data;
using Builder.Base.db;

internal sealed partial class TableBuilder
{
    private DataTable table;

    private RecordHandler recordHandler;

    private string sourceName;

    internal TableBuilder(string[] terminalNames, dbPack pack)
    {
        table = new DataTable();
        foreach (string column in columnNames)
        {
            table.Columns.Add(column);
        }
        {
            for (int index = 0; index < terminalNames.Length; index++)
            {
                DataRow row = table.NewRow();
                // This key must match columnNames[0] character for character, or the DataRow
                // indexer throws ArgumentException.
                row["Termial Name"] = terminalNames[index];
                table.Rows.Add(row);
            }
            recordHandler = new RecordHandler(pack);
            recordHandler.dta(table);
            byj(pack);
        }
    }

    /// <summary>
    /// Static, so it is set before the constructor first reads it.
    /// </summary>
    internal static string[] columnNames = ["Termial Name", "VALID-CHARS", "NUM_INVALID", "PADS-INVALID", "INVALIDATTRIB", "CUI"];

    private void byj(dbPack pack) => sourceName = pack.name;
}
