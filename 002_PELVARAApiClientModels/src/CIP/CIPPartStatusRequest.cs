using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Body of a CIP part status request. No member of it is read by the client yet.
    /// </summary>
    [JsonObject]
    public class CIPPartStatusRequest
    {
    }
}
