using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

// Defines a Banner Data Item in United Layout Syntax. Actually the syntax is the same like Wizard

namespace PELVARA.Core.Models
{
    /// <summary>
    /// Template variable entry with a position, a variable name and its data.
    /// </summary>
    public sealed class TemplateData : ULObject
    {
        public TemplateData()
        {
            OriginPoint = new Point();
            VarName = "";
            VarData = "";
        }

        /// <summary>
        /// Reads from the reader after defaults are set, so missing properties stay empty strings
        /// at the origin.
        /// </summary>
        public TemplateData(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }


        public Point OriginPoint { get; set; }
        public string VarName { get; set; }
        public string VarData { get; set; }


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
        public static TemplateDataProperty ConvertProperty(string typeString)
        {
            switch (typeString.ToUpper())
            {
                case "ORIGIN":
                    return TemplateDataProperty.Origin;
                case "VARNAME":
                    return TemplateDataProperty.VarName;
                case "VARDATA":
                    return TemplateDataProperty.VarData;
                default:
                    throw new InvalidPropertyException("Invalid TemplateDataProperty");
            }
        }

        #endregion
    }
}
