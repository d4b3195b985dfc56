using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// Shared part fields for the download feeds. Only the name and part number are set at
    /// construction; every other field is optional.
    /// </summary>
    [JsonObject]
    public class ManufacturerPartResponse
    {
        /// <summary>
        /// The part's manufacturer's name.
        /// </summary>
        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The part's manufacturer part number.
        /// </summary>
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// Url for the manufacturer's logo for use when displaying the part history list in integrations.
        /// </summary>
        [JsonProperty("mfr_logo")]
        public string ManufacturerLogoURL { get; set; }

        /// <summary>
        /// Url to the product page at UL.
        /// </summary>
        [JsonProperty("ul_url")]
        public string LormeVikUrl { get; set; }

        /// <summary>
        /// Url of the image for the part.
        /// </summary>
        [JsonProperty("part_image")]
        public ManufacturerPartImageResponse Image { get; set; }

        /// <summary>
        /// Description of the part.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// True if the part has a schematic symbol available for download.
        /// </summary>
        [JsonProperty("has_symbol")]
        public bool HasSymbol { get; set; }

        /// <summary>
        /// True if the part has a PCB footprint available for download.
        /// </summary>
        [JsonProperty("has_footprint")]
        public bool HasFootprint { get; set; }

        /// <summary>
        /// True if the part has a 3D model available for download.
        /// </summary>
        [JsonProperty("has_3d")]
        public bool Has3D { get; set; }

        /// <summary>
        /// A constructor that requires the part's manufacturer name and manufacturer part number.
        /// </summary>
        /// <param name="manufacturerName">The part's manufacturer name.</param>
        /// <param name="manufacturerPartNumber">The part's manufacturer part number.</param>
        protected ManufacturerPartResponse(string manufacturerName, string manufacturerPartNumber)
        {
            // The constructor is protected, so only the feed subclasses can create this type.
            // Their JsonConstructor passes these two values through.
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
