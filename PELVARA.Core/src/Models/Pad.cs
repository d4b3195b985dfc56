/*
 * Models one placed pad of a pattern: its number, pin name, layer, origin, rotation, flip state
 * and the pad stack that gives its shapes. Reading and writing are handed to strategy objects
 * through ReadFrom and WriteTo, which pass the pad itself so the strategy picks its Pad overload.
 * BoundingRect places a pad shape's extent at the pad origin and rotates it, and ConvertProperty
 * maps property keywords to PadProperty values.
 */
using System.Collections.Generic;
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    public sealed class Pad : ULObject
    {
        public int Number { get; set; }
        public int OriginalPinNumber { get; set; }
        public string PinName { get; set; }
        public Layer PinLayer { get; set; }
        public bool Mechanical { get; set; }
        public Point OriginPoint { get; set; }
        public float Rotate { get; set; }
        public PadStack PadStyle { get; set; }
        public PadStack OriginalPadStyle { get; set; }
        public bool IsFlipped { get; set; }
        /// <summary>
        /// Null means no start angle was given.
        /// </summary>
        public int? StartAngle { get; set; }

        /// <summary>
        /// Create a Pad with no data.
        /// </summary>
        public Pad()
        {
            // -1 marks the number and original pin number as not yet set.
            Number = -1;
            OriginalPinNumber = -1;
            PinName = "";
            Mechanical = false;
            OriginPoint = new Point();
            PinLayer = null;
            Rotate = 0.0f;
            PadStyle = null;
            OriginalPadStyle = null;
            IsFlipped = false;
            StartAngle = null;
        }

        /// <summary>
        /// Create a new Pad by reading data from a IReaderStrategy implementation.
        /// </summary>
        /// <param name="reader"></param>
        public Pad(IReaderStrategy reader) : this()
        {
            // The default constructor runs first, so any property the reader does not set keeps
            // its default.
            ReadFrom(reader);
        }

        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        /// <summary>
        /// Adds 180 degrees for a flipped pad without wrapping: Rotate 90 flipped gives 270, and
        /// Rotate 270 flipped gives 450.
        /// </summary>
        public float Rotation()
        {
            return Rotate + (IsFlipped ? 180 : 0);
        }

        /// <summary>
        /// Uses only the shape's size, centred on OriginPoint, so shape offsets and the shape's own
        /// origin are not applied. With origin (10,5) and a 4 by 2 shape the corners are (8,4) and
        /// (12,6) before rotation. Corners turn about OriginPoint by Rotate, not Rotation(), so the
        /// flip is not included.
        /// </summary>
        public Rectangle BoundingRect(PadShapeInstance ps)
        {
            var padBoundingRect = ps.BoundingRect();
            var topLeft = new Point();
            topLeft.X = OriginPoint.X - padBoundingRect.Dimensions.Width / 2.0;
            topLeft.Y = OriginPoint.Y - padBoundingRect.Dimensions.Height / 2.0;
            var bottomRight = new Point()
            {
                X = OriginPoint.X + padBoundingRect.Dimensions.Width / 2.0,
                Y = OriginPoint.Y + padBoundingRect.Dimensions.Height / 2.0
            };
            var rotatedTopLeft = Point.RotatePoint(topLeft, OriginPoint, Rotate);
            var rotatedBottomRight = Point.RotatePoint(bottomRight, OriginPoint, Rotate);

            return new Rectangle(rotatedTopLeft, rotatedBottomRight);
        }

        /// <summary>
        /// Return the PadStack pad shapes if there are any
        /// </summary>
        public List<PadShapeInstance> PadShapes
        {
            get
            {
                // With no pad stack a fresh empty list is returned, so adding to it changes
                // nothing; otherwise the pad stack's own list comes back, and edits reach every
                // pad sharing that stack.
                if (PadStyle == null) return new List<PadShapeInstance>();
                return PadStyle.PadShapes;
            }
        }

        /// <summary>
        /// Convert a string from ASD to a PadProperty
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        /// <exception cref="InvalidPropertyException">Thrown if the string does not match a pad property.</exception>
        public static PadProperty ConvertProperty(string typeString)
        {
            // Matching ignores case through ToUpper; any other keyword throws
            // InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "NUMBER":
                    return PadProperty.Number;
                case "PINNAME":
                    return PadProperty.PinName;
                case "PADSTYLE":
                    return PadProperty.PadStyle;
                case "ORIGINALPADSTYLE":
                    return PadProperty.OriginalPadStyle;
                case "ORIGIN":
                    return PadProperty.Origin;
                case "ORIGINALPINNUMBER":
                    return PadProperty.OriginalPinNumber;
                case "ROTATE":
                    return PadProperty.Rotate;
                case "MECHANICAL":
                    return PadProperty.Mechanical;
                case "ISFLIPPED":
                    return PadProperty.IsFlipped;
                case "STARTANGLE":
                    return PadProperty.StartAngle;
                default:
                    throw new InvalidPropertyException("Invalid PadProperty");
            }
        }
    }
}
