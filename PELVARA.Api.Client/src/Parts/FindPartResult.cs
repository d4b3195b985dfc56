using Newtonsoft.Json;
using System;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Part data from a lookup. The identity fields are fixed in the constructor, while the
    /// availability flags are set afterwards through their setters.
    /// </summary>
    [JsonObject]
    public class FindPartResult
    {
        /// <summary>
        /// A unique guid identifier created by UL for the part.
        /// </summary>
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// The part manufacturer's name.
        /// </summary>
        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The part manufactuer's part number.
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
        /// A constructor that requires the unique identifier guid and part parameters for populating part data.
        /// </summary>
        /// <param name="uniqueId">The unique identifier assigned to the part.</param>
        /// <param name="manufacturerName">The manufacturer's name.</param>
        /// <param name="manufacturerPartNumber">The manufacturer's part number.</param>
        [JsonConstructor]
        public FindPartResult(Guid uniqueId, string manufacturerName, string manufacturerPartNumber)
        {
            // If "uid" is missing from the JSON, the Guid parameter receives Guid.Empty rather
            // than failing.
            UniqueId = uniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
