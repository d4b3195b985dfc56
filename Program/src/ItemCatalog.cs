/// <summary>
/// Holds two public static string arrays, names and codes, both null until assigned.
/// </summary>
internal sealed class ItemCatalog
{
    public static string[] ItemNames;

    public static string[] ItemCodes;

    public ItemCatalog()
    {
    }
}
