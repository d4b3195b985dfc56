internal sealed class RectangularPart : GeometryBase
{
    private double length;

    private double width;

    internal RectangularPart(string name, Vector3D position, double partWidth, double partLength) : base(name, position)
    {
        width = partWidth;
        length = partLength;
    }
}
