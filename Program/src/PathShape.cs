/// <summary>
/// Path element that passes all four arguments straight to the base class and adds nothing of its
/// own.
/// </summary>
internal sealed class PathShape : BasePathElement
{
    internal PathShape(string name, Vector3D position, ShapeBase shape, double width) : base(name, position, shape, width)
    {
    }
}
