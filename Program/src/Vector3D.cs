internal sealed partial class Vector3D
{
    private double xValue;

    private double yValue;

    private double zValue;

    /// <summary>
    /// Leaves all three components at zero, the double default.
    /// </summary>
    internal Vector3D()
    {
    }

    internal Vector3D(double x, double y, double z)
    {
        btm(x);
        btn(y);
        bto(z);
    }

    /// <summary>
    /// Copies the three components, so the new vector changes independently of other; a null
    /// argument throws.
    /// </summary>
    internal Vector3D(Vector3D other)
    {
        btm(other.btm());
        btn(other.btn());
        bto(other.bto());
    }

    /// <summary>
    /// These are shared mutable instances: a setter call on one changes it for every user.
    /// </summary>
    internal static Vector3D UnitX = new(1.0, 0.0, 0.0);

    internal static Vector3D NegativeUnitX = new(-1.0, 0.0, 0.0);

    internal static Vector3D UnitY = new(0.0, 1.0, 0.0);

    internal static Vector3D NegativeUnitY = new(0.0, -1.0, 0.0);

    internal static Vector3D UnitZ = new(0.0, 0.0, 1.0);

    internal static Vector3D NegativeUnitZ = new(0.0, 0.0, -1.0);

    public override string ToString()
    {
        // Joins x, y and z, each formatted by PlaceholderVt.ipq, with the same separator string
        // between each pair.
        return PlaceholderVt.ipq(btm()) + StringLookup.lho(-537317308) + PlaceholderVt.ipq(btn()) + StringLookup.lho(-537317308) + PlaceholderVt.ipq(bto());
    }

    /// <summary>
    /// btm, btn and bto are each an overloaded getter and setter pair for x, y and z.
    /// </summary>
    internal double btm() => xValue;

    internal void btm(double value) => xValue = value;

    internal double btn() => yValue;

    internal void btn(double value) => yValue = value;

    internal double bto() => zValue;

    internal void bto(double value) => zValue = value;
}
