/// <summary>
/// Internal sealed class with no members, so it holds no state.
/// </summary>
internal sealed class EmptyHolderEg
{
}
