using Newtonsoft.Json;
using System.Collections.Generic;
using PELVARA.Api.Client.Models.Parts;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Body of a CIP part status request: the parts, by manufacturer and part number, and the
    /// distributors to ask (all of them when none is given).
    /// </summary>
    [JsonObject]
    public class CIPPartStatusRequest
    {
        [JsonProperty("parts")]
        public List<FindPartRequest> Parts { get; set; }

        [JsonProperty("distributors")]
        public List<string> Distributors { get; set; }
    }
}
