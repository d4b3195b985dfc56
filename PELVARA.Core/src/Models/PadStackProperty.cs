/*
 * Pad-stack properties numbered 1 to 15 in declaration order, so the default value 0 matches none
 * of them.
 */
namespace PELVARA.Core.Models
{
    public enum PadStackProperty
    {
        HoleDiameter = 1,
        HoleWidth,
        HoleHeight,
        HoleOffsetX,
        HoleOffsetY,
        Complex,
        Surface,
        Plated,
        IsVia,
        LeadSize,
        NoPaste,
        NoMask,
        Rotation,
        StartRange,
        EndRange
    }
}
