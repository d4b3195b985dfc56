/*
 * Pin-designator properties numbered 1 to 5; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum PinDesignatorProperty
    {
        TextStyleRef = 1,
        Justify,
        IsVisible,
        Rotate,
        IsFlipped
    }
}
