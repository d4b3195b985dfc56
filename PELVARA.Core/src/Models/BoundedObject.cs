using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    /// <summary>
    ///     Defines methods for rectangular bounded objects like <see cref="AttributeItem" />
    /// </summary>
    public static class BoundedObject
    {
        /// <summary>
        ///     Gets the bounding rectangle of a portion of text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="textStyle">Text style to use for font width and height settings</param>
        /// <param name="originPoint">Starting position the text is attached at</param>
        /// <param name="alignment">Alignment, where charts the text would be attached from</param>
        /// <param name="rotate">Text's counter-clockwise rotation, useful of the attribute is rotated</param>
        /// <returns>Constructive rectangle</returns>
        public static Rectangle BoundingRect(string text, TextStyle textStyle, Point originPoint, Alignment alignment,
            int rotate)
        {
            // Null text is measured as empty, giving a zero-width box.
            text = text ?? string.Empty;
            // Each character is estimated at 0.595 of the font height; e.g. height 100 and 4 chars
            // gives w = 238.
            var width = textStyle.FontHeight * 0.595;
            var x = originPoint.X;
            // Defaults to vertically centred on the origin, used when the alignment matches none
            // of the cases below.
            var y = originPoint.Y - textStyle.FontHeight / 2.0;
            var w = text.Length * width;
            var h = textStyle.FontHeight;

            switch (alignment)
            {
                case Alignment.UpperLeft:
                case Alignment.Left:
                case Alignment.LowerLeft:
                    x = originPoint.X;
                    break;
                case Alignment.UpperCenter:
                case Alignment.Center:
                case Alignment.LowerCenter:
                    // Centre alignment moves left by half the text width; with w = 238, x =
                    // origin.X - 119.
                    x = originPoint.X - text.Length / 2f * width;
                    break;
                case Alignment.UpperRight:
                case Alignment.Right:
                case Alignment.LowerRight:
                    x = originPoint.X - text.Length * width;
                    break;
            }

            switch (alignment)
            {
                case Alignment.UpperLeft:
                case Alignment.UpperCenter:
                case Alignment.UpperRight:
                    // Top-aligned text hangs a full font height below... rather, its box spans
                    // origin.Y - height to origin.Y.
                    y = originPoint.Y - textStyle.FontHeight;
                    break;
                case Alignment.Left:
                case Alignment.Center:
                case Alignment.Right:
                    y = originPoint.Y - textStyle.FontHeight / 2.0;
                    break;
                case Alignment.LowerLeft:
                case Alignment.LowerCenter:
                case Alignment.LowerRight:
                    y = originPoint.Y;
                    break;
            }

            var pMin = new Point(x, y);
            var pMax = new Point(x + w, y + h);

            // Corners are rotated about the origin separately, so for non-axis angles the result
            // spans only the two rotated corners, not the full rotated box.
            var pMinA = Point.RotatePoint(pMin, originPoint, rotate);
            var pMaxA = Point.RotatePoint(pMax, originPoint, rotate);

            return new Rectangle(pMinA, pMaxA);
        }

        /// <summary>
        /// Grows a running min/max extent to include p; a null bound means nothing has been seen
        /// yet and p is taken as is.
        /// </summary>
        public static void CheckSize(Point p, ref double? maxX, ref double? minX, ref double? maxY, ref double? minY)
        {
            if (!maxX.HasValue || maxX < p.X)
            {
                maxX = p.X;
            }

            if (!minX.HasValue || p.X < minX)
            {
                minX = p.X;
            }

            if (!maxY.HasValue || maxY < p.Y)
            {
                maxY = p.Y;
            }

            if (!minY.HasValue || p.Y < minY)
            {
                minY = p.Y;
            }
        }
    }
}
