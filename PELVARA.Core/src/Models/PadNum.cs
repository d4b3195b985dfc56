using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    /// <summary>
    /// Kept only so this property can be read from files and written back.
    /// </summary>
    public sealed class PadNum : ULObject
    {
        /// <summary>
        /// PadNum is no longer used. It is here to handle the property when it is read from disk.
        /// </summary>
        public int Number { get; set; }
        public string CompPinRef { get; set; }

        public PadNum()
        {
            Number = -1;
            CompPinRef = "";
        }

        /// <summary>
        /// Create a new PadNum by reading data from a IReaderStrategy implementation.
        /// </summary>
        /// <param name="reader"></param>
        public PadNum(IReaderStrategy reader) : this()
        {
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

        public static PadNumProperty ConvertProperty(string typeString)
        {
            switch (typeString.ToUpper())
            {
                case "COMPPINREF":
                    return PadNumProperty.CompPinRef;
                default:
                    throw new InvalidPropertyException("Invalid PadNumProperty");
            }
        }
    }
}
