/// <summary>
/// Path element accepting any ShapeBase; all its behaviour comes from BasePathElement.
/// </summary>
internal sealed class SolidPathElement : BasePathElement
{
    internal SolidPathElement(string name, Vector3D start, ShapeBase shape, double pathLength)
    : base(name, start, shape, pathLength)
    {
    }
}
