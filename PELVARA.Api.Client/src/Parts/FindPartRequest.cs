using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Request body for a single part lookup. The Required attributes are enforced only when
    /// something runs DataAnnotations validation; Newtonsoft.Json itself ignores them.
    /// </summary>
    [JsonObject]
    public class FindPartRequest
    {
        /// <summary>
        /// The requested part manufacturer's name. **Required**
        /// </summary>
        [JsonProperty("mfr"), Required]
        public string ManufacturerName { get; set; }

        /// <summary>
        /// The requseted part manufacturer part number. **Required**
        /// </summary>
        [JsonProperty("mpn"), Required]
        public string ManufacturerPartNumber { get; set; }
    }
}
