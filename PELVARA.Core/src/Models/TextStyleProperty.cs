/*
 * Text-style properties numbered 1 to 5; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum TextStyleProperty
    {
        FontFamily = 1,
        FontFace,
        FontHeight,
        FontWidth,
        FontCharWidth
    }
}
