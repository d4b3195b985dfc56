/// <summary>
/// Adds nothing to SectionElement; the constructor forwards every argument unchanged to the base.
/// </summary>
internal class SizedElement : SectionElement
{
    internal SizedElement(string name, ColorPalette3 color, double a, double b, double c, double d, double x, double y) : base(name, color, a, b, c, d, x, y)
    {
    }
}
