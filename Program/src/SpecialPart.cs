/// <summary>
/// Resets the position to the origin and builds one rectangular body centered at half the width and
/// raised by the elevation. Its second size is half of the height minus twice the elevation: height
/// 10 and elevation 2 give innerHeight 6, so the size is 3.
/// </summary>
internal sealed class SpecialPart : ShapeBase2
{
    double innerHeight;

    protected double baseHeight;

    internal SpecialPart(string name, ColorPalette3 color, double width, double height, double depth, double elevation) : base(name, elevation, color)
    {
        this.position = new Vector3D(0, 0, 0);
        this.innerHeight = height - (2 * elevation);
        this.geometry = new RectangularPart(color.ColorName(), new Vector3D(width / 2, 0, elevation), width, innerHeight / 2);
        this.baseHeight = height;
        this.style = GeometryBase.ShapeKind.Default;
    }
}
