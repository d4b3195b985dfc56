/*
 * Models a straight segment from OriginPoint to EndPoint, with layer, width and style taken from
 * ULShapeObject. Its bounding rectangle spans the two end points. Reading, writing and keyword
 * mapping follow the same pattern as the other shapes.
 */
using PELVARA.Core.IO;

#region

#endregion

namespace PELVARA.Core.Models.Shapes
{
    public sealed class Line : ULShapeObject
    {
        public Line() : base()
        {
            EndPoint = new Point();
        }

        public Line(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }


        public Point EndPoint { get; set; }


        /// <summary>
        /// Rectangle normalizes the span, so an EndPoint to the left of or below OriginPoint still
        /// gives a positive size. The stroke Width is not added. Example: (5,5) to (1,2) gives
        /// origin (1,2) and size 4 by 3.
        /// </summary>
        public override Rectangle BoundingRect()
        {
            return new Rectangle(OriginPoint, EndPoint);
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
        public static LineProperty ConvertProperty(string typeString)
        {
            // Keys are matched ignoring case, and unknown keywords throw InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "LAYER":
                    return LineProperty.Layer;
                case "ORIGIN":
                    return LineProperty.Origin;
                case "ENDPOINT":
                    return LineProperty.EndPoint;
                case "WIDTH":
                    return LineProperty.Width;
                default:
                    throw new InvalidPropertyException("Invalid LineProperty");
            }
        }

        #endregion
    }
}
