/// <summary>
/// SectionElement subclass that passes its name, palette and six numbers to the base unchanged.
/// </summary>
internal sealed class ProfileSegment : SectionElement
{
    internal ProfileSegment(string name, ColorPalette3 palette, double first, double second, double third, double fourth, double fifth, double sixth)
    : base(name, palette, first, second, third, fourth, fifth, sixth)
    {
    }
}
