/*
 * Describes the text label that shows a pin's designator: its name, position, text style,
 * alignment, visibility, flip and rotation. The constructor takes the TextStyle to use and sets
 * everything else to defaults, hidden and unrotated. The reader constructor then lets the reader
 * strategy overwrite those defaults. ConvertProperty turns a property keyword into a
 * PinDesignatorProperty.
 */
using PELVARA.Core.IO;
using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    public sealed class PinDesignator : ULObject
    {
        public PinDesignator(TextStyle ts)
        {
            Name = "";
            OriginPoint = new Point();
            TextStyleRef = ts;
            Alignment = AlignmentHelper.DefaultAlignment;
            IsVisible = false;
            IsFlipped = false;
            Rotate = 0;
        }

        /// <summary>
        /// this(ts) runs first, so the reader works on an object that already holds ts and the
        /// defaults.
        /// </summary>
        public PinDesignator(TextStyle ts, IReaderStrategy reader) : this(ts)
        {
            ReadFrom(reader);
        }


        public string Name { get; set; }
        public Point OriginPoint { get; set; }
        public TextStyle TextStyleRef { get; set; }
        public Alignment Alignment { get; set; }
        public bool IsVisible { get; set; }
        public bool IsFlipped { get; set; }
        public int Rotate { get; set; }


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
            // Flipping adds 180 degrees with no wrap: Rotate 90 flipped gives 270, and Rotate 270
            // flipped gives 450.
            return Rotate + (IsFlipped ? 180 : 0);
        }

        #region Property Conversion

        /// <summary>
        ///     Converts a string to a enum type. Throws an InvalidPropertyException if no type could be converted
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        public static PinDesignatorProperty ConvertProperty(string typeString)
        {
            // Matching ignores case after ToUpper. No keyword here maps to Name or OriginPoint, so
            // either would throw InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "TEXTSTYLEREF":
                    return PinDesignatorProperty.TextStyleRef;
                case "JUSTIFY":
                    return PinDesignatorProperty.Justify;
                case "ROTATE":
                    return PinDesignatorProperty.Rotate;
                case "ISVISABLE": // Misspelling written by a prior version, still accepted
                case "ISVISIBLE":
                    return PinDesignatorProperty.IsVisible;
                case "ISFLIPPED":
                    return PinDesignatorProperty.IsFlipped;
                default:
                    throw new InvalidPropertyException("Invalid PinDesignatorProperty");
            }
        }

        #endregion
    }
}
