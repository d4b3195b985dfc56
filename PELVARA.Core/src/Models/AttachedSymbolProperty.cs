/*
 * Attached-symbol properties numbered from 1, so the default value 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum AttachedSymbolProperty
    {
        PartNumber = 1,
        AltType,
        SymbolName,
    }
}
