/*
 * Models a schematic pin: its number, origin, length, rotation, width, visibility, flip state and
 * text, plus name and designator objects that start as null. Defaults are set first, and then the
 * reader constructor lets the reader strategy fill the pin. ConvertProperty maps a property
 * keyword from the file to a PinProperty value, ignoring case.
 */
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

// Defines a Pin Data Item United Layout

namespace PELVARA.Core.Models
{
    public sealed class Pin : ULObject
    {
        public Pin()
        {
            // PinName and PinDesignator both need a TextStyle to be built, so neither is created
            // here; callers must allow for null.
            Name = null;
            Designator = null;
            PinNumber = -1;
            OriginPoint = new Point();
            PinLength = -1;
            Rotate = 0;
            Width = -1;
            IsVisible = false;
            IsFlipped = false;
            PinText = "";
        }

        /// <summary>
        /// this() runs first, so any property the reader leaves alone keeps its default from above.
        /// </summary>
        public Pin(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }


        public PinName Name { get; set; }
        public PinDesignator Designator { get; set; }
        public int PinNumber { get; set; }
        public Point OriginPoint { get; set; }
        public int PinLength { get; set; }
        public int Rotate { get; set; }
        public int Width { get; set; }
        public bool IsVisible { get; set; }
        public bool IsFlipped { get; set; }
        public string PinText { get; set; }


        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }


        /// <summary>
        ///     Gets the rotation, including the flipped part, in degrees
        /// </summary>
        /// <returns></returns>
        public int Rotation()
        {
            // The sum is not wrapped to 0..359: Rotate 90 flipped gives 270, and Rotate 270
            // flipped gives 450.
            return Rotate + (IsFlipped ? 180 : 0);
        }

        #region Property Conversion

        /// <summary>
        ///     Converts a string to a enum type. Throws an InvalidPropertyException if no type could be converted
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        public static PinProperty ConvertProperty(string typeString)
        {
            // Upper-casing makes the match case-insensitive, so "pinNum" and "PINNUM" both give
            // PinNumber. No keyword maps to Name or Designator, and any unknown keyword throws.
            switch (typeString.ToUpper())
            {
                case "PINNUM":
                    return PinProperty.PinNumber;
                case "ORIGIN":
                    return PinProperty.Origin;
                case "PINLENGTH":
                    return PinProperty.PinLength;
                case "ROTATE":
                    return PinProperty.Rotate;
                case "WIDTH":
                    return PinProperty.Width;
                case "ISVISIBLE":
                    return PinProperty.IsVisible;
                case "ISFLIPPED":
                    return PinProperty.IsFlipped;
                case "PINTEXT":
                    return PinProperty.PinText;
                default:
                    throw new InvalidPropertyException("Invalid PinProperty");
            }
        }

        #endregion
    }
}
