/*
 * Models a free text item: its string, flip, rotation and CSS class, on top of the position,
 * alignment, layer, visibility and style held by ULTextObject. Its bounding rectangle comes from
 * the base helper applied to TextString. ConvertProperty maps file keywords to TextProperty
 * values.
 */
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

#region

#endregion

namespace PELVARA.Core.Models
{
    public sealed class Text : ULTextObject
    {
        public Text(TextStyle ts) : base(ts)
        {
            TextString = "";
            IsFlipped = false;
            Rotate = 0;
            // Differs from the svg_shape class that ULShapeObject gives shapes.
            CssClass = "svg_text";
        }

        public Text(TextStyle ts, IReaderStrategy reader) : this(ts)
        {
            ReadFrom(reader);
        }


        public string TextString { get; set; }
        public bool IsFlipped { get; set; }
        public int Rotate { get; set; }
        public string CssClass { get; set; }


        /// <summary>
        /// Only TextString goes to the helper; Rotate and IsFlipped are not passed, and the base
        /// call supplies 0 as the last argument.
        /// </summary>
        public override Rectangle BoundingRect()
        {
            return BoundingRect(TextString);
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
        public static TextProperty ConvertProperty(string typeString)
        {
            // TEXTSTYLE and TEXTSTYLEREF both give TextStyle, so either keyword is read. No
            // keyword maps to CssClass, and unknown keys throw.
            switch (typeString.ToUpper())
            {
                case "LAYER":
                    return TextProperty.Layer;
                case "ORIGIN":
                    return TextProperty.Origin;
                case "TEXT":
                    return TextProperty.Text;
                case "ISVISIBLE":
                    return TextProperty.IsVisible;
                case "TEXTSTYLE":
                case "TEXTSTYLEREF":
                    return TextProperty.TextStyle;
                case "JUSTIFY":
                    return TextProperty.Justify;
                case "ISFLIPPED":
                    return TextProperty.IsFlipped;
                case "ROTATE":
                    return TextProperty.Rotate;
                default:
                    throw new InvalidPropertyException("Invalid TextProperty");
            }
        }

        #endregion
    }
}
