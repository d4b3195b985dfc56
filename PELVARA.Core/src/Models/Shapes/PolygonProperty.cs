/*
 * Polygon properties numbered 1 to 5; the default 0 matches no member.
 */
namespace PELVARA.Core.Models.Shapes
{
    public enum PolygonProperty
    {
        Layer=1,
        Origin,
        Width,
        Point,
        Property
    }
}
