using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIPEnterprise
{
    /// <summary>
    /// Reply to an allow-part request. Allowed defaults to false when the field is absent.
    /// </summary>
    [JsonObject]
    public class CIPEnterpriseAllowPartRequestResponse
    {
        /// <summary>
        /// Boolean if we are allowed to index the requested part.
        /// </summary>
        [JsonProperty("allowed")]
        public bool Allowed { get; set; }
    }
}
