/*
 * Text properties numbered 1 to 8; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum TextProperty
    {
        Layer = 1,
        Origin,
        Text,
        IsVisible,
        Justify,
        TextStyle,
        IsFlipped,
        Rotate
    }
}
