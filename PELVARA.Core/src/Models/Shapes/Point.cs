/*
 * Mutable 2D coordinate with helpers to rotate a point about a centre and to turn polar
 * coordinates into Cartesian ones. Both helpers take angles in degrees and return a new Point.
 */
using System;
using PELVARA.Core.IO;

#region

#endregion

namespace PELVARA.Core.Models.Shapes
{
    public class Point
    {
        #region Structure

        public Point() : this(0, 0)
        {
        }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Copies the coordinates, so later changes to other do not affect this point; Rectangle
        /// relies on this before it normalizes.
        /// </summary>
        public Point(Point other)
        {
            X = other.X;
            Y = other.Y;
        }

        #endregion

        #region Methode

        /// <summary>
        /// Counterclockwise rotation about centerPoint: shift to the centre, rotate, then shift
        /// back. Example: (1,0) about (0,0) by 90 gives about (0,1), where X is a tiny rounding
        /// residue rather than exactly 0.
        /// </summary>
        public static Point RotatePoint(Point pointToRotate, Point centerPoint, double angleInDegrees)
        {
            double angleInRadians = angleInDegrees * (Math.PI / 180);
            double cosTheta = Math.Cos(angleInRadians);
            double sinTheta = Math.Sin(angleInRadians);

            Point p = new Point
            {
                X = cosTheta * (pointToRotate.X - centerPoint.X) - sinTheta * (pointToRotate.Y - centerPoint.Y) +
                    centerPoint.X,
                Y = sinTheta * (pointToRotate.X - centerPoint.X) + cosTheta * (pointToRotate.Y - centerPoint.Y) +
                    centerPoint.Y
            };

            return p;
        }

        /// <summary>
        /// Example: centre (1,1), radius 2 and angle 0 give (3,1).
        /// </summary>
        public static Point PolarToCartesian(Point centerPoint, double radius, double angleInDegrees)
        {
            double angleInRadians = angleInDegrees * Math.PI / 180;

            Point p = new Point
            {
                X = centerPoint.X + radius * Math.Cos(angleInRadians),
                Y = centerPoint.Y + radius * Math.Sin(angleInRadians)
            };

            return p;
        }

        #endregion

        #region Attribute

        public double X { get; set; }

        public double Y { get; set; }

        #endregion
    }
}
