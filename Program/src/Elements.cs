/*
 * Shapes built on shared base types. SectionElement and ListedElement set position before they
 * build geometry, because their builders read it. SectionElement first builds a geometry from the
 * start corner and depth, then replaces it once the half-extents are known. ColumnWithCap passes
 * its frame a height 0.5 lower and adds a red cap element of size 0.5. TriplePropertyElement gives
 * area, perimeter, width, height and corners from its first two values.
 */
using System.Collections.Generic;

internal partial class SectionElement : ShapeBase2
{
    protected double Left;
    protected double Top;
    protected double Right;
    protected double Bottom;
    protected double CenterX;
    protected double HalfWidth;
    protected double HalfHeight;
    protected double Angle;

    internal SectionElement(string name, ColorPalette3 color, double x1, double y1, double depth, double x2, double y2, double elevation) : base(name, elevation, color)
    {
        // Must come before BuildShape, which reads position.bto() for the corner's z.
        position = new Vector3D(0d, 0d, elevation);
        // This geometry has zero width and height and is replaced by the BuildShape() call below;
        // the real work of this call is storing Left, Top and Depth.
        geometry = BuildShape(color.ColorName(), x1, y1, depth);
        // Uses the x1 and y1 stored just above, and BuildShape() doubles these values back.
        // Example: x1 2, x2 10, y1 1, y2 5 give HalfWidth 4 and HalfHeight 2, so Right is 10,
        // Bottom 5 and CenterX 6. If x2 is below x1, the width comes out negative.
        HalfWidth = (x2 - x1) / 2d;
        HalfHeight = (y2 - y1) / 2d;
        BuildShape();
    }

    private double Depth;

    /// <summary>
    /// Starts the section at (x, y) with the given depth; BuildShape() gives it its extents.
    /// </summary>
    private GeometryBase BuildShape(string name, double x, double y, double depth)
    {
        Left = x;
        Top = y;
        Depth = depth;
        return new TriplePropertyElement(name, new Vector3D(x, y, position.bto()), 0d, 0d, depth);
    }

    private void BuildShape()
    {
        Right = Left + (2d * HalfWidth);
        Bottom = Top + (2d * HalfHeight);
        CenterX = Left + HalfWidth;
        // Width and height are Right - Left and Bottom - Top, which are x2 - x1 and y2 - y1. The
        // geometry is named from label, not from the colour name used for the first geometry.
        geometry = new TriplePropertyElement(label, new Vector3D(Left, Top, position.bto()), Right - Left, Bottom - Top, Depth);
    }
}

internal sealed class ColumnWithCap : FrameShape
{
    /// <summary>
    /// The frame is passed a height 0.5 lower, the same 0.5 the cap below uses as its size; for
    /// height 3 the frame gets 2.5.
    /// </summary>
    internal ColumnWithCap(string name, ColorPalette3 color, double width, double depth, double height, double bottom) : base(name, color, width, depth, height - 0.5, bottom)
    {
        SetColor(ColorPalette3.red);
        // The cap sits at z = bottom + innerHeight with size 0.5, filled and visible, so
        // ReferencedElement gives it scaleX 1.
        connectionList.Add(new ReferencedElement(ColorPalette3.red.GetName(), new Vector3D(0d, 0d, bottom + innerHeight), 0.5, true, true));
    }

    /// <summary>
    /// Replaces the first port, the shape's own colour.
    /// </summary>
    private void SetColor(ColorPalette3.NamedColor color) => ports[0] = new ColorPalette3(color);
}

internal sealed class DoubleOffsetElement : BasePathElement
{
    protected double offset;
    private bool isClosed;
    /// <summary>
    /// Twelve by default; the constructor does not change it.
    /// </summary>
    private int segmentCount = 12;

    internal DoubleOffsetElement(string name, Vector3D origin, ShapeBase shape, double size, bool closed = false, double offsetValue = 0d) : base(name, origin, shape, size)
    {
        isClosed = closed;
        offset = offsetValue;
    }
}

internal partial class ListedElement : ShapeBase2
{
    protected double baseWidth;
    protected double baseHeight;
    protected double baseDepth;
    private double rotation;
    private double thickness;
    private List<Vector3D> points;
    private List<double> values;

    internal ListedElement(string name, ColorPalette3 color, GeometryBase.ShapeKind kind, double width, double height, double depth, double elevation, double rotationValue, double thicknessValue) : base(name, elevation, color)
    {
        label = name;
        baseWidth = width;
        baseHeight = height;
        baseDepth = depth;
        rotation = rotationValue;
        // Set before CreateShape because both part types are given position.
        position = new Vector3D(0d, 0d, elevation);
        geometry = CreateShape(kind, color, width, height, depth);
        thickness = thicknessValue;
        points = new List<Vector3D>();
        values = new List<double>();
    }

    /// <summary>
    /// A 角形 shape is a plain rectangle; any other kind is a scaled part, as in PillarShape.
    /// </summary>
    private GeometryBase CreateShape(GeometryBase.ShapeKind kind, ColorPalette3 color, double width, double height, double depth) => kind == GeometryBase.ShapeKind.角形 ? new RectangularPart(color.ColorName(), position, width, height) : new ScaledPart(color.ColorName(), position, width, height, depth);
}

internal sealed class TriplePropertyElement : GeometryBase
{
    private double valueA;
    private double valueB;
    private double valueC;

    internal TriplePropertyElement(string name, Vector3D origin, double first, double second, double third) : base(name, origin)
    {
        valueA = first;
        valueB = second;
        valueC = third;
    }

    /// <summary>
    /// Example: values 4, 3 and 7 give area 12, perimeter 14, width 4 and height 3; the third value
    /// enters none of these results.
    /// </summary>
    internal override double GetArea() => valueA * valueB;
    internal override double GetPerimeter() => 2d * (valueA + valueB);
    internal override double GetWidth() => valueA;
    internal override double GetHeight() => valueB;
    internal override Vector3D[] GetVertices() => Corners(valueA, valueB);
}

internal sealed class ReferencedElement : PageExporter
{
    private Vector3D point;
    private double size;
    private bool isFilled;
    private bool isVisible;

    internal ReferencedElement(string name, Vector3D location, double sizeValue, bool filled = false, bool visible = false) : base(name)
    {
        point = location;
        size = sizeValue;
        // An unfilled point gets scale 2 and a filled one gets 1.
        scaleX = filled ? 1 : 2;
        isFilled = filled;
        isVisible = visible;
    }

    /// <summary>
    /// Passes all four stored values to WriteRecord, which does the writing.
    /// </summary>
    internal override void Write(System.IO.StreamWriter writer) => WriteRecord(writer, point, size, isFilled, isVisible);
}

internal sealed class SimpleElement : BasePathElement
{
    internal SimpleElement(string name, Vector3D origin, RectangleSegment segment, double size) : base(name, origin, segment, size)
    {
    }
}
