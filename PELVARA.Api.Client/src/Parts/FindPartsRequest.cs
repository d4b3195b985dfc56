using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Batch form of the part lookup. Required marks the list as needing to be present, but an
    /// empty list still passes that check.
    /// </summary>
    [JsonObject]
    public class FindPartsRequest
    {
        /// <summary>
        /// The list of parts to look up
        /// </summary>
        [JsonProperty("parts"), Required]
        public List<FindPartRequest> PartsList { get; set; }
    }
}
