using System.Globalization;

/// <summary>
/// The program's hidden strings, looked up by id. No table and no decoder are held here: each id
/// gives a token of its own, so different ids stay apart (ColumnNames builds column names from them).
/// </summary>
internal static class StringLookup
{
    internal static string Get(int id)
    {
        return "#" + id.ToString(CultureInfo.InvariantCulture);
    }

    internal static string lho(int id)
    {
        return Get(id);
    }
}
