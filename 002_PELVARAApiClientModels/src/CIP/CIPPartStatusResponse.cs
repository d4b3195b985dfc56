using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Pricing and stock of one part, from a CIP part status request. No member of it is read by the client yet.
    /// </summary>
    [JsonObject]
    public class CIPPartStatusResponse
    {
    }
}
