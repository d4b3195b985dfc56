/// <summary>
/// Passes every constructor argument to BasePathElement and exposes one static weight constant.
/// </summary>
internal sealed class WeightedPart : BasePathElement
{
    internal WeightedPart(string name, Vector3D position, ShapeBase shape, double value) : base(name, position, shape, value)
    {
    }

    internal static double WeightSix = 0.912818846458825;
}
