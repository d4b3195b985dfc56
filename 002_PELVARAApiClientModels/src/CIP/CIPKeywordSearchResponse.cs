using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Reply to a CIP keyword search. No member of it is read by the client yet.
    /// </summary>
    [JsonObject]
    public class CIPKeywordSearchResponse
    {
    }
}
