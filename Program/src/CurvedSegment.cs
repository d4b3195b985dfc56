internal sealed class CurvedSegment : GeometryBase
{
    protected double startX;
    protected double startY;
    protected double endX;
    /// <summary>
    /// Default ratios are 0.99 and 0.01; they change only when custom ratios are asked for.
    /// </summary>
    protected double lowerRatio = 0.99;
    protected double upperRatio = 0.01;

    protected double controlX1;
    protected double controlY1;
    protected double controlX2;
    protected double controlY2;
    private double radius;
    private bool useCustomRatios;

    internal CurvedSegment(string name, Vector3D origin, double startX, double startY, double endX, double radius, bool useCustomRatios = false, double lowerRatio = 0.0, double upperRatio = 0.0, bool reduceOverlap = false)
        : base(name, origin)
    {
        this.startX = startX;
        this.startY = startY;
        this.endX = endX;
        this.useCustomRatios = useCustomRatios;

        // The lower and upper ratio arguments are used only when useCustomRatios is true.
        if (useCustomRatios)
        {
            this.lowerRatio = lowerRatio;
            this.upperRatio = upperRatio;

            // Runs after both ratios are set and gets the reduceOverlap flag.
            __n9c2b6e6cff0764666f08e3f1(reduceOverlap);
        }

        // The radius is stored after the ratio step.
        this.radius = radius;
    }

    /// <summary>
    /// A startY by endX rectangle whose corners are rounded by the radius.
    /// </summary>
    internal override double GetArea() => (startY * endX) - ((4.0 - System.Math.PI) * radius * radius);
    internal override double GetPerimeter() => (2.0 * (startY + endX)) - (8.0 * radius) + (2.0 * System.Math.PI * radius);
    internal override double GetWidth() => startY;
    internal override double GetHeight() => endX;
    internal override Vector3D[] GetVertices() => Corners(startY, endX);

    /// <summary>
    /// Puts the two control points at the lower and upper ratios of the span; reduceOverlap keeps
    /// the second from passing the first.
    /// </summary>
    private void __n9c2b6e6cff0764666f08e3f1(bool reduceOverlap)
    {
        controlX1 = startX + ((endX - startX) * lowerRatio);
        controlY1 = startY * lowerRatio;
        controlX2 = startX + ((endX - startX) * upperRatio);
        controlY2 = startY * upperRatio;
        if (reduceOverlap && controlX2 < controlX1)
        {
            controlX2 = controlX1;
        }
    }
}
