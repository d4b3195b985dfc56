/*
 * Wraps one page of VLS search results: Hits, an Options object of type VLSGetRequestsFilters read
 * from options, and Results as VLSRequestResponse rows without detail fields, all filled through
 * the JSON constructor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    [JsonObject]
    public class VLSSearchResponse
    {
        [JsonProperty("hits")]
        public int Hits { get; set; }

        [JsonProperty("options")]
        public VLSGetRequestsFilters Options { get; set; }

        [JsonProperty("results")]
        public IEnumerable<VLSRequestResponse> Results { get; set; }
        
        [JsonConstructor]
        public VLSSearchResponse(int hits, VLSGetRequestsFilters options, IEnumerable<VLSRequestResponse> results)
        {
            Hits = hits;
            Options = options;
            Results = results;
        }
    }
}
