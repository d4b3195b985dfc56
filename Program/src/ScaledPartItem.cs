/*
 * Adds no behaviour: the name, colour, three sizes and elevation go to ArchShape unchanged and in
 * the same order.
 */
using Builder.Base.db;

internal sealed class ScaledPartItem : ArchShape
{
    internal ScaledPartItem(string name, ColorPalette3 color, double width, double length, double height, double elevation) : base(name, color, width, length, height, elevation)
    {
    }
}
