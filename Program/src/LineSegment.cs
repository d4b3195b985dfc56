/// <summary>
/// Path element taking a RectangleSegment shape; storage and writing come from BasePathElement.
/// </summary>
internal sealed class LineSegment : BasePathElement
{
    internal LineSegment(string name, Vector3D start, RectangleSegment shape, double pathLength)
    : base(name, start, shape, pathLength)
    {
    }
}
