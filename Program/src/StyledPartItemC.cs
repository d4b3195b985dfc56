/*
 * Passes name, origin, arc parameters and height unchanged to BasePathElement.
 */
using Builder.Base.db;

internal sealed class StyledPartItemC : BasePathElement
{
    internal StyledPartItemC(string name, Vector3D origin, ArcSegmentParameters arc, double height) : base(name, origin, arc, height)
    {
    }
}
