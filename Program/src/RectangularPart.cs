/// <summary>
/// Models a flat rectangle at a position. Area is width times length, the perimeter is twice their
/// sum, and GetHeight returns the length, so a 3 by 4 part gives area 12 and perimeter 14.
/// </summary>
internal sealed class RectangularPart : GeometryBase
{
    private double length;

    private double width;

    internal RectangularPart(string name, Vector3D position, double partWidth, double partLength) : base(name, position)
    {
        width = partWidth;
        length = partLength;
    }

    internal override double GetArea() => width * length;
    internal override double GetPerimeter() => 2.0 * (width + length);
    internal override double GetWidth() => width;
    internal override double GetHeight() => length;
    internal override Vector3D[] GetVertices() => Corners(width, length);
}
