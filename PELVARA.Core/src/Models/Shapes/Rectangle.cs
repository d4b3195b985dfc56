/*
 * Axis-aligned rectangle stored as an origin point plus a size. It is built from two corners, from
 * an origin with width and height, or from an origin and end point. Each constructor normalizes
 * the result, moving the origin to the smaller corner so width and height end up non-negative.
 * Origin and Dimensions are reference types inside a struct, so copies of a Rectangle share the
 * same Point and Size objects.
 */
#region


#endregion

namespace PELVARA.Core.Models.Shapes
{
    public struct Rectangle
    {
        public Rectangle(double x1, double y1, //starting point
            double x2, double y2) : this()
        {
            Origin = new Point(x1, y1);
            Dimensions = new Size(x2 - x1, y2 - y1);
            Normalize();
        }

        public Rectangle(Point origin, double width, double height) : this()
        {
            // Copying origin keeps Normalize from moving the caller's Point.
            Origin = new Point(origin);
            Dimensions = new Size(width, height);
            Normalize();
        }

        public Rectangle(Point origin, Point endPoint) : this()
        {
            Origin = new Point(origin);
            Dimensions = new Size(origin, endPoint);
            Normalize();
        }

        public Point Origin { get; set; }

        /// <summary>
        /// Computed on each read from Origin and Dimensions; after normalization this is the
        /// opposite corner.
        /// </summary>
        public Point EndPoint => new Point(Origin.X + Dimensions.Width, Origin.Y + Dimensions.Height);

        public Size Dimensions { get; set; }

        /// <summary>
        ///     Gets a new rectangle that is 'flipped' about the origin
        /// </summary>
        /// <returns></returns>
        public Rectangle Inverted
        {
            get
            {
                Point topLeft = new Point(Origin.X, EndPoint.Y);
                Point botRight = new Point(EndPoint.X, EndPoint.Y + Dimensions.Height);

                return new Rectangle(topLeft, botRight);
            }
        }

        private void Normalize()
        {
            // Example: Rectangle(10, 5, 2, 1) starts with origin (10,5) and size (-8,-4); this
            // moves the origin to (2,1) and makes the size (8,4). The edits happen in place on the
            // Point and Size objects.
            if (Dimensions.Width < 0)
            {
                Origin.X = Origin.X + Dimensions.Width;
                Dimensions.Width *= -1;
            }

            if (Dimensions.Height < 0)
            {
                Origin.Y = Origin.Y + Dimensions.Height;
                Dimensions.Height *= -1;
            }
        }
    }

    #region Size

    /// <summary>
    /// Width and height pair; the two-point constructor gives signed differences, which Rectangle
    /// then normalizes.
    /// </summary>
    public class Size
    {
        public Size() : this(0, 0)
        {
        }

        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public Size(Point startPoint, Point endPoint)
        {
            Width = endPoint.X - startPoint.X;
            Height = endPoint.Y - startPoint.Y;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    #endregion

    #region Rectangle

    #endregion
}
