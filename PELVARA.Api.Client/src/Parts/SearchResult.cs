using Newtonsoft.Json;
using System;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Search hit with the same fields as PartSearchResult.
    /// </summary>
    [JsonObject]
    public class SearchResult
    {
        /// <summary>
        /// The unique identifier of the part in UL's indexing system.
        /// </summary>
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// The name of the manufacturer.
        /// </summary>
        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The manufacturer part number.
        /// </summary>
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// Whether or not the part has a schematic symbol available.
        /// </summary>
        [JsonProperty("symbol_available")]
        public bool HasSymbol { get; set; }

        /// <summary>
        /// Whether or not the part has a footprint available.
        /// </summary>
        [JsonProperty("footprint_available")]
        public bool HasFootprint { get; set; }

        /// <summary>
        /// Whether or not the part has a 3D model available.
        /// </summary>
        [JsonProperty("threed_available")]
        public bool Has3D { get; set; }

        /// <summary>
        /// A constructor that requires the unique identifier guid and part parameters for populating the search result.
        /// </summary>
        /// <param name="uniqueId">The unique identifier assinged to the part.</param>
        /// <param name="manufacturerName">The manufacturer's name.</param>
        /// <param name="manufacturerPartNumber">The manufacturer's part number.</param>
        [JsonConstructor]
        public SearchResult(Guid uniqueId, string manufacturerName, string manufacturerPartNumber)
        {
            // A missing "uid" gives Guid.Empty.
            UniqueId = uniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
