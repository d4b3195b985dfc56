using Builder.Base.db;
using Builder.Base.db.color;
using Builder.Base.Domain;

/// <summary>
/// Holds no state.
/// </summary>
internal sealed class HelperC
{
    public HelperC()
    {
    }
}
