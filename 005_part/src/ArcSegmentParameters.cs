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
        blx(second);
        blz(third);
        bma(fourth);
        bmb(fifth);
        bmc(sixth);
        bmd(seventh);
    }
}
