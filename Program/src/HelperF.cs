/// <summary>
/// Sealed internal class whose only member is a parameterless constructor.
/// </summary>
internal sealed class HelperF
{
    public HelperF()
    {
    }
}
