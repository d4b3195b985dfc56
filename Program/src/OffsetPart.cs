/// <summary>
/// Builds a part from two ScaledPart boxes: a body in the given color and a silver strip one unit
/// deep, both with thickness half the height minus 0.001, since factor 0.999 and offset 0.001 with
/// the flag set trigger ApplyScaling. The X center always reduces to half the longer pin row; for
/// example, 4 pins at pitch 2.54 give a span of 7.62 and X 3.81, whatever the width. The body sits
/// at Y = pitch + depth/2 − 0.25; the strip shifts a further depth/2 − 0.5 and is raised by half
/// the height.
/// </summary>
internal sealed class OffsetPart : ShapeBase2
{
    double elevation;

    protected double startX;

    double span;

    double startY;

    double spacing;

    double pitch;

    double inset = 0.25d;

    internal OffsetPart(string name, ColorPalette3 color, double width, double height, double depth, double baseZ, double x, double y, double pinPitch, int countA, int countB) : base(name, baseZ, color)
    {
        this.label = name;
        double halfWidth = width / 2;
        double halfHeight = height / 2;
        double offsetY = pinPitch + (depth / 2) - inset;
        double pinSpan = countA > countB ? ((countA - 1) * pinPitch) : ((countB - 1) * pinPitch);
        double centerX = halfWidth - ((width - pinSpan) / 2);
        this.geometry = new ScaledPart(color.ColorName(), new Vector3D(centerX, offsetY, baseZ), width, depth, halfHeight, 0.999d, 0.001d, true);
        offsetY = offsetY + (depth / 2) - 0.5d;
        this.connectionList.Add(new ScaledPart(ColorPalette3.silver.GetName(), new Vector3D(centerX, offsetY, baseZ + halfHeight), width, 1d, halfHeight, 0.999d, 0.001d, true));
        this.startX = x;
        this.startY = y;
        this.pitch = pinPitch;
        this.elevation = baseZ;
        this.spacing = pinPitch;
    }
}
