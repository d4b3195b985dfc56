/// <summary>
/// Keeps one static int count, starting at zero and shared process-wide.
/// </summary>
internal sealed class ItemCounter
{
    private static int count;
}
