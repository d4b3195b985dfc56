/// <summary>
/// Static class with no members; it cannot be instantiated.
/// </summary>
internal static class IteratorHost
{
}
