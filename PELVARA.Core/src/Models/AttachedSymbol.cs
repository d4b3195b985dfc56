using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    /// <summary>
    ///     An indirect reference to a symbol
    /// </summary>
    public sealed class AttachedSymbol : ULObject
    {
        /// <summary>
        /// PartNumber -1 marks "not yet read"; AltType starts as "Normal" and no symbol is attached
        /// until a reader fills it in.
        /// </summary>
        public AttachedSymbol()
        {
            PartNumber = -1;
            AltType = "Normal";
            ReferencedSymbol = null;
        }

        /// <summary>
        /// Runs the default constructor first so any field the reader leaves untouched keeps its
        /// default.
        /// </summary>
        public AttachedSymbol(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }

        /// <summary>
        ///     The sub-block the symbol refers to for a multi-part component
        /// </summary>
        public int PartNumber { get; set; }

        /// <summary>
        ///     The alternate logic type that it defines
        /// </summary>
        public string AltType { get; set; }

        /// <summary>
        ///     The referenced Symbol
        /// </summary>
        public Symbol ReferencedSymbol { get; set; }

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
        /// Maps a property keyword to its enum, ignoring case; "partnum" and "PartNum" give the
        /// same result.
        /// </summary>
        public static AttachedSymbolProperty ConvertProperty(string typeString)
        {
            // A null typeString throws NullReferenceException here, not InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "PARTNUM":
                    return AttachedSymbolProperty.PartNumber;
                case "ALTTYPE":
                    return AttachedSymbolProperty.AltType;
                case "SYMBOLNAME":
                    return AttachedSymbolProperty.SymbolName;
                default:
                    // Any unknown keyword is an error rather than being skipped.
                    throw new InvalidPropertyException("Invalid AttachedSymbolProperty");
            }
        }
    }
}
