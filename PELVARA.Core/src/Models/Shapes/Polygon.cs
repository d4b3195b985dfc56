/*
 * Models a polygon shape as an ordered list of points, plus a free-form Property string and a
 * PolygonType fixed at construction. The bounding rectangle is grown over all points, and
 * BoundingRect throws on an empty list. ConvertProperty maps named keywords and treats any keyword
 * that parses as a number as a point entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELVARA.Core.IO;

namespace PELVARA.Core.Models.Shapes
{
    /// <summary>
    /// Thrown by BoundingRect when Points is empty.
    /// </summary>
    public sealed class PolygonHasNoPointsException : Exception
    {
        public PolygonHasNoPointsException(string message) : base(message)
        {
        }
    }

    public sealed class Polygon : ULShapeObject
    {
        public Polygon(PolygonType type) : base()
        {
            m_Type = type;
            Points = new List<Point>();
            Property = "";
        }

        public Polygon(PolygonType type, IReaderStrategy reader) : this(type)
        {
            ReadFrom(reader);
        }

        public List<Point> Points { get; set; }
        public string Property { get; set; }

        /// <summary>
        /// Readonly and set only in the constructor; GetPolygonType exposes it because there is no
        /// property for it.
        /// </summary>
        private readonly PolygonType m_Type;


        public override Rectangle BoundingRect()
        {
            // An empty polygon has no extent to measure, so this throws instead of returning a
            // zero box.
            if (Points.Count == 0)
                throw new PolygonHasNoPointsException("Failed to calculate bounding rect. Polygon has no points");

            double? left = null;
            double? right = null;
            double? top = null;
            double? bottom = null;

            foreach (Point point in Points) BoundedObject.CheckSize(point, ref left, ref right, ref top, ref bottom);

            // Falls back to a zero box only if CheckSize left an edge unset. Rectangle's
            // normalization fixes the right, top, left, bottom order.
            if (right.HasValue && top.HasValue && left.HasValue && bottom.HasValue)
                return new Rectangle(right.Value, top.Value, left.Value, bottom.Value);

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

        public PolygonType GetPolygonType()
        {
            return m_Type;
        }


        #region Property Conversion

        /// <summary>
        ///     Converts a string to a enum type. Throws an InvalidPropertyException if no type could be converted.
        ///     Numbers will be converted to points.
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        public static PolygonProperty ConvertProperty(string typeString)
        {
            // Example: "width" matches WIDTH, "12.5" and "-3" parse as numbers and give Point, and
            // "1,000" is accepted because AllowThousands is set. Anything else throws after the
            // switch.
            switch (typeString.ToUpper())
            {
                case "LAYER":
                    return PolygonProperty.Layer;
                case "ORIGIN":
                    return PolygonProperty.Origin;
                case "WIDTH":
                    return PolygonProperty.Width;
                case "PROPERTY":
                    return PolygonProperty.Property;
                default: // If there are numbers we mean its a point
                    // Parsed invariantly, as the reader parses the point itself.
                    if (double.TryParse(typeString, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double _))
                        return PolygonProperty.Point;
                    break;
            }

            throw new InvalidPropertyException("Invalid PolygonProperty");
        }

        #endregion
    }
}
