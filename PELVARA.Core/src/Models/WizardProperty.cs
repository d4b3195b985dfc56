/*
 * Wizard properties numbered 1 to 4; the default 0 matches no member.
 */
namespace PELVARA.Core.Models
{
    public enum WizardProperty
    {
        Origin = 1,
        VarName,
        VarData,
        Number,
    }
}
