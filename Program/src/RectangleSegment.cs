internal sealed partial class RectangleSegment : ShapeBase
{
    private double left;
    private double top;
    private double right;
    private double bottom;

    /// <summary>
    /// Each side is set through its own call, in the order left, top, right, bottom.
    /// </summary>
    internal RectangleSegment(double left, double top, double right, double bottom)
    {
        fis(left);
        fit(top);
        fiu(right);
        fiv(bottom);
    }

    private void fis(double value) => left = value;
    private void fit(double value) => top = value;
    private void fiu(double value) => right = value;
    private void fiv(double value) => bottom = value;

    internal override double GetPrimaryMeasure() => System.Math.Abs(right - left);

    internal override double GetSecondaryMeasure() => System.Math.Abs(bottom - top);
}
