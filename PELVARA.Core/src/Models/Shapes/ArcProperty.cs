/*
 * Arc properties numbered 1 to 6; the default 0 matches no member.
 */
namespace PELVARA.Core.Models.Shapes
{
    public enum ArcProperty
    {
        Layer =1,
        Origin,
        Radius,
        SweepAngle,
        Width,
        StartAngle,
    }
}
