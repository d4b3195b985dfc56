using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Details of a part found by a CIP search. No member of it is read by the client yet.
    /// </summary>
    [JsonObject]
    public class CIPPartDetailsResult
    {
    }
}
