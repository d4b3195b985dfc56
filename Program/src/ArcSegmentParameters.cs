internal sealed partial class ArcSegmentParameters : ShapeBase
{
    private double value1;

    private double value2;

    private double value3;

    private double value4;

    private double value5;

    private double value6;

    private double value7;

    internal ArcSegmentParameters(double first, double second, double third, double fourth, double fifth, double sixth, double seventh)
    {
        // The seven values are passed to their setters in constructor order, so argument position
        // decides which field each one lands in.
        bly(first);
        // The first argument went through bly into value2, and this second one goes through blx
        // into value1.
        blx(second);
        blz(third);
        bma(fourth);
        bmb(fifth);
        bmc(sixth);
        bmd(seventh);
    }

    private void blx(double value) => value1 = value;
    private void bly(double value) => value2 = value;
    private void blz(double value) => value3 = value;
    private void bma(double value) => value4 = value;
    private void bmb(double value) => value5 = value;
    private void bmc(double value) => value6 = value;
    private void bmd(double value) => value7 = value;

    /// <summary>
    /// Returns the constructor's second argument, because blx stored it in value1; for example, new
    /// ArcSegmentParameters(1, 2, 3, 4, 5, 6, 7) gives 2 here.
    /// </summary>
    internal override double GetPrimaryMeasure() => value1;

    /// <summary>
    /// Returns the constructor's first argument, stored through bly, so the same example gives 1.
    /// </summary>
    internal override double GetSecondaryMeasure() => value2;
}
