internal sealed partial class ScaledPart : GeometryBase
{
    protected double Length;

    protected double Depth;

    protected double Thickness;

    protected double Factor = 0.99d;

    protected double Offset;

    protected double Margin;

    protected double Spacing;

    protected double Ratio;

    protected double Tolerance;

    internal ScaledPart(string name, Vector3D position, double length, double depth, double thickness, double factor = 0d, double offset = 0d, bool flag = false) : base(name, position)
    {
        this.Length = length;
        this.Depth = depth;
        this.Thickness = thickness;
        // A zero argument means "not given", so Factor keeps its default of 0.99 and an explicit
        // zero can never be set.
        if (factor != 0)
        {
            this.Factor = factor;
        }
        if (offset != 0)
        {
            this.Offset = offset;
        }
        // With the default factor this is always true unless a negative factor is passed, so
        // scaling normally runs.
        if (this.Factor > 0 || this.Offset > 0)
        {
            this.ApplyScaling(flag);
        }
    }

    internal override double GetArea() => Length * Depth;
    internal override double GetPerimeter() => 2d * (Length + Depth);
    internal override double GetWidth() => Length;
    internal override double GetHeight() => Depth;
    internal override Vector3D[] GetVertices() => Corners(Length, Depth);

    /// <summary>
    /// The top face is Factor of the base; the margins are what is left on each side, and with the
    /// flag set the Offset is taken off the thickness.
    /// </summary>
    private void ApplyScaling(bool flag)
    {
        Ratio = Factor;
        Margin = Length * (1d - Factor) / 2d;
        Spacing = Depth * (1d - Factor) / 2d;
        Tolerance = Offset;
        if (flag)
        {
            Thickness -= Offset;
        }
    }
}
