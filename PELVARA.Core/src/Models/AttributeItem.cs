using System.Collections.Generic;
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    /// <inheritdoc />
    public sealed class AttributeItem : ULTextObject
    {
        /// <summary>
        /// Starts with an empty key and value, unflipped, unrotated and zero width, which is the
        /// width the Width comment gives for TrueType fonts.
        /// </summary>
        public AttributeItem(TextStyle ts) : base(ts)
        {
            AttributePair = new KeyValuePair<string, string>("", "");
            IsFlipped = false;
            Rotate = 0;
            Width = 0;
        }

        /// <summary>
        /// Defaults are set by the chained constructor before reading, so fields missing from the
        /// input keep them.
        /// </summary>
        public AttributeItem(TextStyle ts, IReaderStrategy reader) : this(ts)
        {
            ReadFrom(reader);
        }

        /// <summary>
        ///     The actual data of the attribute
        /// </summary>
        public KeyValuePair<string, string> AttributePair { get; set; }

        /// <summary>
        ///     True if the text is mirrored
        /// </summary>
        public bool IsFlipped { get; set; }

        /// <summary>
        ///     Text rotation in degrees
        /// </summary>
        public float Rotate { get; set; }

        /// <summary>
        ///     For vector fonts: this is the width of the line used to draw the text,
        ///     in thousands of an inch. For truetype fonts, this value should be zero.
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        ///     Number of the attribute
        /// </summary>
        public int Number { get; set; }

        /// <inheritdoc />
        public override Rectangle BoundingRect()
        {
            // Only the value is measured, not the key, so an attribute with an empty value gets a
            // zero-width box.
            return BoundingRect(AttributePair.Value);
        }

        /// <inheritdoc />
        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        /// <inheritdoc />
        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        /// <summary>
        /// Case-insensitive mapping of keyword to AttributeProperty; Layer, Origin, Justify and the
        /// text-style keys belong to the text base.
        /// </summary>
        public static AttributeProperty ConvertProperty(string typeString)
        {
            // A null typeString throws NullReferenceException before the switch.
            switch (typeString.ToUpper())
            {
                case "LAYER":
                    return AttributeProperty.Layer;
                case "ORIGIN":
                    return AttributeProperty.Origin;
                case "ATTR":
                    return AttributeProperty.Attr;
                case "JUSTIFY":
                    return AttributeProperty.Justify;
                case "TEXTSTYLE":
                    return AttributeProperty.TextStyle;
                case "ISVISIBLE":
                    return AttributeProperty.IsVisible;
                case "TEXTSTYLEREF":
                    return AttributeProperty.TextStyleRef;
                case "ISFLIPPED":
                    return AttributeProperty.IsFlipped;
                case "ROTATE":
                    return AttributeProperty.Rotate;
                case "WIDTH":
                    return AttributeProperty.Width;
                case "NUMBER":
                    return AttributeProperty.Number;
                default:
                    // Unknown keywords throw instead of being ignored, so every keyword in the
                    // input must be listed here.
                    throw new InvalidPropertyException("Invalid AttributeProperty");
            }
        }
    }
}
