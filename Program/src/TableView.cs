/*
 * Wraps a caller's DataTable without copying it and keeps two static column sets, of three and six
 * names, resolved through StringLookup when the type initializes.
 */
using Builder.Base.db;
using System.Data;

internal sealed class TableView
{
    System.Data.DataTable table;

    internal TableView(DataTable source)
    {
        table = source;
    }

    private static string[] columnSetA = { StringLookup.Get(-537265924), StringLookup.Get(-537264793), StringLookup.Get(-537270438) };

    private static string[] columnSetB = { StringLookup.Get(-537270448), StringLookup.Get(-537270426), StringLookup.Get(-537270404), StringLookup.Get(-537270414), StringLookup.Get(-537266005), StringLookup.Get(-537270520) };
}
