/*
 * Component-pin properties numbered 1 to 13 in declaration order; the default value 0 matches no
 * member.
 */
namespace PELVARA.Core.Models
{
    public enum ComponentPinProperty
    {
        PartNumber = 1,
        SymbolPinNumber,
        GateEq,
        PinEq,
        PinType,
        Side,
        Group,
        InnerGraphic,
        OuterGraphic,
        PinText,
        SignalName,
        Shared,
        Attributes,
    }
}
