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
    /// One part of a CIP keyword search, with the distributors that carry it.
    /// </summary>
    [JsonObject]
    public class CIPKeywordSearchResult
    {
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        [JsonProperty("symbol_available")]
        public bool HasSymbol { get; set; }

        [JsonProperty("footprint_available")]
        public bool HasFootprint { get; set; }

        [JsonProperty("threed_available")]
        public bool Has3D { get; set; }

        [JsonProperty("distributor_part_numbers")]
        public IEnumerable<DistributorPartDetail> DistributorPartDetails { get; set; }

        [JsonConstructor]
        public CIPKeywordSearchResult(Guid uniqueId, string manufacturerName, string manufacturerPartNumber)
        {
            UniqueId = uniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
