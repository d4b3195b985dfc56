/*
 * Records a file linked to the design by name, type and path, all empty by default. The reader and
 * writer strategies fill and write its values. ConvertProperty maps the keywords FILENAME,
 * FILETYPE and PATH to RelatedFileProperty values.
 */
using PELVARA.Core.IO;

#region

#endregion

namespace PELVARA.Core.Models
{
    public class RelatedFile : ULObject
    {
        public RelatedFile()
        {
            FileName = "";
            FileType = "";
            FilePath = "";
        }

        /// <summary>
        /// This calls reader.Read directly instead of ReadFrom, so an override of ReadFrom in a
        /// class derived from this non-sealed type would not run here.
        /// </summary>
        public RelatedFile(IReaderStrategy reader) : this()
        {
            reader.Read(this);
        }


        public string FileName { get; set; }
        public string FileType { get; set; }
        public string FilePath { get; set; }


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
        public static RelatedFileProperty ConvertProperty(string typeString)
        {
            switch (typeString.ToUpper())
            {
                case "FILENAME":
                    return RelatedFileProperty.FileName;
                case "FILETYPE":
                    return RelatedFileProperty.FileType;
                // The keyword is PATH, not FILEPATH; FILEPATH throws.
                case "PATH":
                    return RelatedFileProperty.FilePath;
                default:
                    throw new InvalidPropertyException("Invalid RelatedFileProperty");
            }
        }

        #endregion
    }
}
