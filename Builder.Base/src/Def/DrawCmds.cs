/*
 * Two line-drawing modes: any angle (0) or orthogonal only (1).
 */
namespace Builder.Base.Def
{
    public class DrawCmds
    {
        // Line drawing specification.
        public const int ANY_ANGLE = 0;
        public const int ORTHOGONAL = 1;
    }
}
