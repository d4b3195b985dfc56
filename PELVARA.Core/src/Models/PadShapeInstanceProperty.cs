/*
 * Pad-shape-instance properties numbered 1 to 9; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum PadShapeInstanceProperty
    {
        Width = 1,
        Height,
        PadType,
        Layer,
        LayerType,
        OffsetX,
        OffsetY,
        SpokeWidth,
        Point
    }
}
