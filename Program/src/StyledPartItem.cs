/*
 * Passes name, origin, scaled size and height unchanged to BasePathElement.
 */
using Builder.Base.db;

internal sealed class StyledPartItem : BasePathElement
{
    internal StyledPartItem(string name, Vector3D origin, ScaledDimension size, double height) : base(name, origin, size, height)
    {
    }
}
