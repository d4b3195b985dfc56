using Newtonsoft.Json;
using System;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// A part related to a reference design. Identity and URL are set in the constructor; the
    /// availability flags default to false when absent.
    /// </summary>
    [JsonObject]
    public class ReferenceDesignPartResponse
    {
        /// <summary>
        /// The unique identifier of the part in UL's indexing system.
        /// </summary>
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// The manufacturer's name.
        /// </summary>
        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The part's manufacturer part number.
        /// </summary>
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// The manufacturer part's LormeVik website url.
        /// </summary>
        [JsonProperty("ul_url")]
        public string LormeVikUrl { get; }

        /// <summary>
        /// Whether or not the part has a schematic symbol avaliable.
        /// </summary>
        [JsonProperty("symbol_available")]
        public bool HasSymbol { get; set; }

        /// <summary>
        /// Whether or not the part has a footprint avaliable.
        /// </summary>
        [JsonProperty("footprint_available")]
        public bool HasFootprint { get; set; }

        /// <summary>
        /// Whether or not the part has a 3D model avaliable.
        /// </summary>
        [JsonProperty("threed_available")]
        public bool Has3D { get; set; }

        /// <summary>
        /// lormeVikUrl binds to the "ul_url" JSON field through the LormeVikUrl property name.
        /// </summary>
        [JsonConstructor]
        public ReferenceDesignPartResponse(Guid uniqueId, string manufacturerName, string manufacturerPartNumber, string lormeVikUrl)
        {
            UniqueId = uniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            LormeVikUrl = lormeVikUrl;
        }
    }
}
