/*
 * Names a font setup: family, face, height, width and character width, with fixed defaults. The
 * reader constructor starts from those defaults with an empty name and lets the reader strategy
 * overwrite them. ConvertProperty maps font keywords to TextStyleProperty values and throws on
 * anything else.
 */
using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    public sealed class TextStyle : ULObject
    {
        public TextStyle(string name)
        {
            Name = name;
            FontFamily = "Courier"; // Must be set here because of internal TextStyle
            FontFace = "";
            // Height and character width both default to 25, while FontWidth starts at -1 instead.
            FontHeight = 25;
            FontWidth = -1;
            FontCharWidth = 25;
        }

        /// <summary>
        /// this("") runs first, so every font field already holds its default before reading.
        /// </summary>
        public TextStyle(IReaderStrategy reader) : this("")
        {
            ReadFrom(reader);
        }


        public string Name { get; set; }
        public string FontFamily { get; set; }
        public string FontFace { get; set; }
        public double FontHeight { get; set; }
        public double FontWidth { get; set; }
        public double FontCharWidth { get; set; }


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
        public static TextStyleProperty ConvertProperty(string typeString)
        {
            // Case is ignored. There is no keyword for Name, so a NAME entry throws
            // InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "FONTCHARWIDTH":
                    return TextStyleProperty.FontCharWidth;
                case "FONTFACE":
                    return TextStyleProperty.FontFace;
                case "FONTFAMILY":
                    return TextStyleProperty.FontFamily;
                case "FONTHEIGHT":
                    return TextStyleProperty.FontHeight;
                case "FONTWIDTH":
                    return TextStyleProperty.FontWidth;
                default:
                    throw new InvalidPropertyException("Invalid TextStyleProperty");
            }
        }

        #endregion
    }
}
