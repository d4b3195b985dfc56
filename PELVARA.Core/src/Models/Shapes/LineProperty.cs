/*
 * Line properties numbered 1 to 4; the default 0 matches no member.
 */
namespace PELVARA.Core.Models.Shapes
{
    public enum LineProperty
    {
        Layer=1,
        Origin,
        EndPoint,
        Width
    }
}
