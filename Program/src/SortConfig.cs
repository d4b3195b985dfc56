/// <summary>
/// Holds one public, writable static default limit that starts at 100.
/// </summary>
internal sealed class SortConfig
{
	public static int DefaultLimit = 100;
}
