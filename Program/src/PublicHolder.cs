/// <summary>
/// Public sealed class with no members, so it holds no state.
/// </summary>
public sealed class PublicHolder
{
}
