/*
 * Attribute properties numbered 1 to 11; the default value 0 matches none.
 */
namespace PELVARA.Core.Models
{
    public enum AttributeProperty
    {
        Layer = 1,
        Origin,
        Attr,
        Justify,
        TextStyle,
        IsVisible,
        TextStyleRef,
        IsFlipped,
        Rotate,
        Width,
        Number
    }
}
