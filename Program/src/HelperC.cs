/*
 * Sealed internal class whose only member is a parameterless constructor.
 */
using Builder.Base.db;
using Builder.Base.Domain;

internal sealed class HelperC
{
    public HelperC()
    {
    }
}
