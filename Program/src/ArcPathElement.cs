/// <summary>
/// Element that passes its name, palette, shape kind and six numbers unchanged to ListedElement.
/// </summary>
internal sealed class ArcPathElement : ListedElement
{
    /// <summary>
    /// Starts as 0.5, the double quotient 1000.0 / 2000.0.
    /// </summary>
    private double ratio = 1000.0 / 2000.0;

    internal ArcPathElement(string name, ColorPalette3 palette, GeometryBase.ShapeKind kind, double first, double second, double third, double fourth, double fifth, double sixth)
    : base(name, palette, kind, first, second, third, fourth, fifth, sixth)
    {
    }
}
