/*
 * Holds one drawing instruction: a shape kind, two points, a color and, for frames, a line style,
 * all fixed at construction because every setter is private.
 */
using System.Drawing;

namespace Builder.PDF.Core
{
    public class DrawLine
    {
        public enum DrawStyle
        {
            FRAME = 0,
            RECTANGLE = 1,
            LINE = 2
        }
        public enum DrawFrameStyle
        {
            Dashed = 0,
            Thick = 1
        }

        public Point Point1 { get; private set; }
        public Point Point2 { get; private set; }
        public Color Color { get; private set; }
        public DrawFrameStyle FrameStyle { get; private set; }
        public DrawStyle Style { get; private set; }

        /// <summary>
        /// FrameStyle is not set here, so it keeps its default value 0, which is Dashed.
        /// </summary>
        public DrawLine(DrawStyle s, Point p1, Point p2, Color c)
        {
            this.Style = s;
            this.Point1 = p1;
            this.Point2 = p2;
            this.Color = c;
        }

        public DrawLine(DrawStyle s, Point p1, Point p2, Color c, DrawFrameStyle f)
        {
            this.Style = s;
            this.Point1 = p1;
            this.Point2 = p2;
            this.Color = c;
            this.FrameStyle = f;
        }
    }
}
