/// <summary>
/// A width and height, both multiplied by one scale.
/// </summary>
internal sealed class ScaledDimension : ShapeBase
{
    private double width;
    private double height;
    private double scale;

    internal ScaledDimension(double width, double height, double scale)
    {
        this.width = width;
        this.height = height;
        this.scale = scale;
    }

    internal override double GetPrimaryMeasure() => width * scale;

    internal override double GetSecondaryMeasure() => height * scale;
}
