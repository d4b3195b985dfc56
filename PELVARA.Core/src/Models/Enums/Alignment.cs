/*
 * Nine alignments numbered 0 to 8 row by row: upper, middle and lower rows, each left to right.
 */
namespace PELVARA.Core.Models.Enums
{
    /// <summary>
    /// Emblem "justification" codes
    /// </summary>
    public enum Alignment
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        Left,

        Center,
        Right,
        LowerLeft,
        LowerCenter,
        LowerRight,
    }
}
