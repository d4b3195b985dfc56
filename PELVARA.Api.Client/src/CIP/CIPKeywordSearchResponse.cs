using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using PELVARA.Api.Client.Models.Parts;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Reply to a CIP keyword search: the number of hits and one page of them.
    /// </summary>
    [JsonObject]
    public class CIPKeywordSearchResponse
    {
        [JsonProperty("hits")]
        public int Hits { get; }

        [JsonProperty("page")]
        public int Page { get; set; }

        [JsonProperty("page_size")]
        public int PageSize { get; set; }

        [JsonProperty("results")]
        public List<CIPKeywordSearchResult> Results { get; }

        [JsonConstructor]
        public CIPKeywordSearchResponse(int hits, List<CIPKeywordSearchResult> results)
        {
            Hits = hits;
            Results = results;
        }
    }

    /// <summary>
    /// One part of a CIP keyword search: a search hit, with the distributors that carry it.
    /// </summary>
    [JsonObject]
    public class CIPKeywordSearchResult : SearchResult
    {
        [JsonProperty("distributor_part_numbers")]
        public IEnumerable<DistributorPartDetail> DistributorPartDetails { get; set; }

        [JsonConstructor]
        public CIPKeywordSearchResult(Guid uniqueId, string manufacturerName, string manufacturerPartNumber)
            : base(uniqueId, manufacturerName, manufacturerPartNumber)
        {
        }
    }
}
