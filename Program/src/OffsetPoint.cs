/// <summary>
/// A shape given by its offset along X and Y.
/// </summary>
internal sealed class OffsetPoint : ShapeBase
{
    private double offsetX;
    private double offsetY;

    internal OffsetPoint(double x, double y)
    {
        offsetX = x;
        offsetY = y;
    }

    internal override double GetPrimaryMeasure() => offsetX;

    internal override double GetSecondaryMeasure() => offsetY;
}
