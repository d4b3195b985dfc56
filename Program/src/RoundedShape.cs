/// <summary>
/// Built from two stacked cylinders: a thin base and a narrower body on top of it.
/// </summary>
internal sealed class RoundedShape : ShapeBase2
{
    private double outerWidth;
    private double innerWidth;
    private double height;
    private double elevation;
    private double offsetX;
    private double offsetY;
    private double offsetZ;
    private double angle;

    internal RoundedShape(string name, ColorPalette3 palette, double outerWidth, double innerWidth, double height, double elevation, double offsetX, double offsetY, double offsetZ, double angle)
        : base(name, elevation, palette)
    {
        label = name;
        this.outerWidth = outerWidth;
        this.innerWidth = innerWidth;
        this.height = height;

        // The base is 0.5 tall, so the body starts at elevation + 0.5 and is height - 0.5 tall.
        // For example, height 3 gives a body 2.5 tall.
        double baseHeight = 0.5;
        Vector3D basePoint = new Vector3D(0.0, 0.0, elevation);
        // Each width is halved to give a radius.
        geometry = new Cylinder(palette.ColorName(), new Vector3D(0.0, 0.0, elevation + baseHeight), height - baseHeight, innerWidth / 2.0);
        // The base is added as a connection part, not as the collision part.
        connectionList.Add(new Cylinder(palette.ColorName(), basePoint, baseHeight, outerWidth / 2.0));

        this.offsetX = offsetX;
        this.offsetY = offsetY;
        this.offsetZ = offsetZ;
        this.angle = angle;

        this.elevation = elevation;
    }
}
