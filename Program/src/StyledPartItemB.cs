/*
 * Passes name, origin, offset point and height unchanged to BasePathElement.
 */
using Builder.Base.db;

internal sealed class StyledPartItemB : BasePathElement
{
    internal StyledPartItemB(string name, Vector3D origin, OffsetPoint offset, double height) : base(name, origin, offset, height)
    {
    }
}
