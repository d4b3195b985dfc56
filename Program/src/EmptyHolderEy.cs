/// <summary>
/// Sealed class whose only member is an empty public constructor; instances hold nothing.
/// </summary>
internal sealed class EmptyHolderEy
{
    public EmptyHolderEy()
    {
    }
}
