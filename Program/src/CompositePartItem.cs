/*
 * Builds a part from a rectangle in the given colour at the given elevation, with two silver
 * layers stacked on it, each inset by a growing offset.
 */
using Builder.Base.db;

internal sealed class CompositePartItem : ShapeBase2
{
    internal CompositePartItem(string name, ColorPalette3 color, double width, double length, double height, double elevation, double radius) : base(name, elevation, color)
    {
        double border = 0.8;
        double step = 0.5;
        double offset = border;
        position = new Vector3D(0, 0, elevation);
        geometry = new RectangleElement(color.ColorName(), new Vector3D(0, 0, elevation), width, length, offset, radius / 2, offset / 2, border, false);
        connectionList.Add(new TriplePropertyElement(ColorPalette3.silver.GetName(), new Vector3D(0, 0, elevation + offset), width - offset, length - offset, step));
        // For width 10, the first layer sits 0.8 up and is passed 9.2; offset then becomes 1.3, so
        // the second layer sits 1.3 up and is passed 8.7, with height minus 1.3 as its last size.
        offset += step;
        connectionList.Add(new TriplePropertyElement(ColorPalette3.silver.GetName(), new Vector3D(0, 0, elevation + offset), width - offset, length - offset, height - offset));
    }
}
