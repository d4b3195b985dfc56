/// <summary>
/// A cylinder standing on its origin: a height and a radius.
/// </summary>
internal sealed class Cylinder : GeometryBase
{
    private double height;
    private double radius;

    internal Cylinder(string name, Vector3D origin, double height, double radius) : base(name, origin)
    {
        this.height = height;
        this.radius = radius;
    }

    internal override double GetArea() => System.Math.PI * radius * radius;
    internal override double GetPerimeter() => 2.0 * System.Math.PI * radius;
    internal override double GetWidth() => 2.0 * radius;
    internal override double GetHeight() => height;
    internal override Vector3D[] GetVertices() => [];
    internal override double GetDensity() => GetArea() / (GetWidth() * GetWidth());
}
