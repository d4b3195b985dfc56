namespace PELVARA.Api.Client.Models.Enums
{
    /// <summary>
    /// Which ECAD model a CIP keyword search requires its hits to have (the models a part search
    /// result tells as available); sent in the query as the member name.
    /// </summary>
    public enum ECADModelRequired
    {
        Symbol,
        Footprint,
        ThreeD
    }
}
