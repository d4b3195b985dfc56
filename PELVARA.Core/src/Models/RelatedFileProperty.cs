/*
 * Related-file properties numbered 1 to 3; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum RelatedFileProperty
    {
        FileName=1,
        FileType,
        FilePath
    }
}
