/*
 * Sealed internal class whose only member is a parameterless constructor.
 */
using Builder.Base.db;

internal sealed class HelperR
{
    public HelperR()
    {
    }
}
