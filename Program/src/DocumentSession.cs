/*
 * Pairs the column-name object handed in at construction with a fresh, empty record list owned by
 * each instance.
 */
using System.Windows.Forms;

internal sealed class DocumentSession
{
    ColumnNames columns;

    Builder.Base.db.dbList records = new Builder.Base.db.dbList();

    internal DocumentSession(ColumnNames columnNames)
    {
        columns = columnNames;
    }
}
