/*
 * Holds one wizard entry: a variable name and value, an origin and a number that starts at -1. The
 * reader constructor sets the defaults first and then lets the reader strategy set values.
 * ConvertProperty maps the VARDATA, VARNAME, ORIGIN and NUMBER keywords to WizardProperty values
 * and throws on anything else.
 */
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    public sealed class Wizard : ULObject
    {
        public Wizard()
        {
            VarName = "";
            VarData = "";
            OriginPoint = new Point();
            Number = -1;
        }

        /// <summary>
        /// this() runs first, so keys missing from the input keep their defaults.
        /// </summary>
        public Wizard(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }


        public string VarName { get; set; }
        public string VarData { get; set; }
        public Point OriginPoint { get; set; }
        public int Number { get; set; }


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
        public static WizardProperty ConvertProperty(string typeString)
        {
            // Matching is case-insensitive after ToUpper, so "varName" gives VarName.
            switch (typeString.ToUpper())
            {
                case "VARDATA":
                    return WizardProperty.VarData;
                case "VARNAME":
                    return WizardProperty.VarName;
                case "ORIGIN":
                    return WizardProperty.Origin;
                case "NUMBER":
                    return WizardProperty.Number;
                default:
                    throw new InvalidPropertyException("Invalid WizardProperty");
            }
        }

        #endregion
    }
}
