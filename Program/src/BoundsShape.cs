/*
 * A box kept as four edge coordinates whose two measures are its width and height, taken as
 * absolute differences so edges given in either order work.
 */
using Builder.Base.db;

internal sealed partial class BoundsShape : ShapeBase
{
    private double left;
    private double top;
    private double right;
    private double bottom;

    internal BoundsShape(double leftValue, double topValue, double rightValue, double bottomValue)
    {
        SetLeft(leftValue);
        SetTop(topValue);
        SetRight(rightValue);
        SetBottom(bottomValue);
    }

    private void SetLeft(double value) => left = value;
    private void SetTop(double value) => top = value;
    private void SetRight(double value) => right = value;
    private void SetBottom(double value) => bottom = value;

    /// <summary>
    /// For example, left 5 and right 2 give 3, the same as left 2 and right 5.
    /// </summary>
    internal override double GetPrimaryMeasure() => System.Math.Abs(right - left);

    internal override double GetSecondaryMeasure() => System.Math.Abs(bottom - top);
}
