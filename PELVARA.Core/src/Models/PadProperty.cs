/*
 * Pad properties numbered 1 to 10; the default value 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum PadProperty
    {
        Number = 1,
        PinName,
        PadStyle,
        OriginalPadStyle,
        Origin,
        OriginalPinNumber,
        Rotate,
        Mechanical,
        IsFlipped,
        StartAngle
    }
}
