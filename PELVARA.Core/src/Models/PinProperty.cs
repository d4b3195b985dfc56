/*
 * Pin properties numbered 1 to 8; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum PinProperty
    {
        PinNumber = 1,
        Origin,
        PinLength,
        Rotate,
        Width,
        IsVisible,
        IsFlipped,
        PinText
    }
}
