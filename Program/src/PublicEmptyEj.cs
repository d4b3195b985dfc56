/// <summary>
/// Public sealed class whose only member is an empty public constructor.
/// </summary>
public sealed class PublicEmptyEj
{
    public PublicEmptyEj()
    {
    }
}
