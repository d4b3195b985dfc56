/*
 * Response types for an enterprise part search, deserialized with Newtonsoft.Json from snake_case
 * keys. A response holds one exact match and two lists of further matches. Each result carries an
 * identifier, a manufacturer, a part number and three availability flags.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PELVARA.Api.Models.V1.CIPEnterprise
{
    [JsonObject]
    public class CIPEnterpriseSearchResponse
    {
        [JsonProperty("exact_match")]
        public CIPEnterpriseSearchResult ExactMatch { get; set; }

        [JsonProperty("part_number_matches")]
        public IEnumerable<CIPEnterpriseSearchResult> PartNumberMatches { get; }

        [JsonProperty("partial_matches")]
        public IEnumerable<CIPEnterpriseSearchResult> PartialMatches { get; }

        /// <summary>
        /// Only the two lists come through the constructor; ExactMatch is settable, so it is
        /// assigned after construction.
        /// </summary>
        [JsonConstructor]
        public CIPEnterpriseSearchResponse(IEnumerable<CIPEnterpriseSearchResult> partNumberMatches, IEnumerable<CIPEnterpriseSearchResult> partialMatches)
        {
            this.PartNumberMatches = partNumberMatches;
            this.PartialMatches = partialMatches;
        }
    }

    [JsonObject]
    public class CIPEnterpriseSearchResult
    {
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// These flags are set after construction and stay false when their key is absent from the
        /// JSON.
        /// </summary>
        [JsonProperty("symbol_available")]
        public bool HasSymbol { get; set; }

        [JsonProperty("footprint_available")]
        public bool HasFootprint { get; set; }

        [JsonProperty("threed_available")]
        public bool Has3D { get; set; }

        [JsonConstructor]
        public CIPEnterpriseSearchResult(Guid uniqueId, string manufacturerName, string manufacturerPartNumber)
        {
            this.UniqueId = uniqueId;
            this.ManufacturerName = manufacturerName;
            this.ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
