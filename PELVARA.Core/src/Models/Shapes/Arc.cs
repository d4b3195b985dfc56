/*
 * Models a circular arc given by origin, radius, start angle and sweep in degrees, and computes
 * the rectangle that encloses it. The box is grown point by point from the centre, the two end
 * points and each multiple of 90 degrees the arc passes. Those multiples are where a circle
 * reaches its far left, right, top or bottom. ConvertProperty maps the arc's file keywords to
 * ArcProperty values.
 */
using System;
using PELVARA.Core.IO;

#region

#endregion

namespace PELVARA.Core.Models.Shapes
{
    public sealed class Arc : ULShapeObject
    {
        public Arc() : base()
        {
            Radius = 0;
            SweepAngle = 0;
            StartAngle = 0;
        }

        public Arc(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }


        public double Radius { get; set; }
        public double SweepAngle { get; set; }
        public double StartAngle { get; set; }


        public override Rectangle BoundingRect()
        {
            double? left = null;
            double? right = null;
            double? top = null;
            double? bottom = null;

            // Only this value is in radians; endAngle stays in degrees because the loop below
            // steps in degrees.
            double startAngle = StartAngle * (Math.PI / 180); //This is the adjusted starting angle
            double endAngle = StartAngle + SweepAngle;
            double endAngleRad = endAngle * (Math.PI / 180);

            Point startPt = new Point(OriginPoint.X + Radius * Math.Cos(startAngle),
                OriginPoint.Y + Radius * Math.Sin(startAngle));

            Point endPt = new Point(OriginPoint.X + Radius * Math.Cos(endAngleRad),
                OriginPoint.Y + Radius * Math.Sin(endAngleRad));

            // The centre is fed in along with the end points, so it counts toward the box as well
            // as the arc itself.
            BoundedObject.CheckSize(OriginPoint, ref left, ref right, ref top, ref bottom);
            BoundedObject.CheckSize(startPt, ref left, ref right, ref top, ref bottom);
            BoundedObject.CheckSize(endPt, ref left, ref right, ref top, ref bottom);

            //Calculate bounding box of arc
            for (double angle = Math.Ceiling(StartAngle / 90) * 90; angle < endAngle; angle += 90)
            {
                // Each pass handles one multiple of 90 degrees, from the first at or after
                // StartAngle up to but not including endAngle. Example: StartAngle 45 and
                // SweepAngle 90 give an end of 135; only 90, the top of the circle, is visited,
                // because 180 is past the end.
                double angleRad = angle * (Math.PI / 180);

                Point PnP = new Point(OriginPoint.X + Radius * Math.Cos(angleRad),
                    OriginPoint.Y + Radius * Math.Sin(angleRad));

                BoundedObject.CheckSize(PnP, ref left, ref right, ref top, ref bottom);
            }

            // The arguments go in as right, top, left, bottom for x1, y1, x2, y2. The Rectangle
            // constructor normalizes a negative width or height, so the corner order does not
            // matter.
            if (right.HasValue && top.HasValue && left.HasValue && bottom.HasValue)
                return new Rectangle(right.Value, top.Value, left.Value, bottom.Value);

            // Zero-size box, used when CheckSize left any edge unset.
            return new Rectangle(0, 0, 0, 0);
        }

        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        #region Property Conversion

        /// <summary>
        ///     Converts a string to a enum type. Throws an InvalidPropertyException if no type could be converted
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        public static ArcProperty ConvertProperty(string typeString)
        {
            // LAYER and WIDTH map to properties held in ULShapeObject; unknown keywords throw.
            switch (typeString.ToUpper())
            {
                case "LAYER":
                    return ArcProperty.Layer;
                case "ORIGIN":
                    return ArcProperty.Origin;
                case "RADIUS":
                    return ArcProperty.Radius;
                case "SWEEPANGLE":
                    return ArcProperty.SweepAngle;
                case "WIDTH":
                    return ArcProperty.Width;
                case "STARTANGLE":
                    return ArcProperty.StartAngle;
                default:
                    throw new InvalidPropertyException("Invalid ArcProperty");
            }
        }

        #endregion
    }
}
