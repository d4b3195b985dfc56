using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// One page of reference designs. The constructor takes no parameters, so every field is filled
    /// through its setter.
    /// </summary>
    [JsonObject]
    public class ReferenceDesignsResponse
    {
        /// <summary>
        /// The number of reference designs on this page.
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// The list of reference designs.
        /// </summary>
        [JsonProperty("reference_designs")]
        public IEnumerable<ReferenceDesignResponseItem> ReferenceDesigns { get; set; }

        /// <summary>
        /// A constructor that starts the response with an empty list of reference designs.
        /// </summary>
        [JsonConstructor]
        public ReferenceDesignsResponse()
        {
            // Starting with an empty list keeps ReferenceDesigns non-null when the JSON omits it.
            // A JSON null would still overwrite it.
            ReferenceDesigns = new List<ReferenceDesignResponseItem>();
        }
    }
}
