/// <summary>
/// Path element whose shape is an OffsetPoint; storing and writing come from BasePathElement.
/// </summary>
internal sealed class ArcSolidElement : BasePathElement
{
    internal ArcSolidElement(string name, Vector3D start, OffsetPoint shape, double pathLength)
    : base(name, start, shape, pathLength)
    {
    }
}
