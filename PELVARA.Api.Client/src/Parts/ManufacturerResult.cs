using Newtonsoft.Json;
using System;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Manufacturer record. The id and name come in through the constructor; the logo and site URLs
    /// are optional, set later, and may stay null.
    /// </summary>
    [JsonObject]
    public class ManufacturerResult
    {
        /// <summary>
        /// The unique identifier guid of the manufacturer in UL's indexing system.
        /// </summary>
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// Name of the manufacturer.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; }

        /// <summary>
        /// URL to the manufacturer's logo.
        /// </summary>
        [JsonProperty("logo_url")]
        public string LogoUrl { get; set; }

        /// <summary>
        /// Manufacturer's website's url.
        /// </summary>
        [JsonProperty("site_url")]
        public string SiteUrl { get; set; }

        /// <summary>
        /// A constructor that requires the manufacturer's unqiue identifier and name for populating part data.
        /// </summary>
        /// <param name="uniqueId">The unique identifier assinged to the manufacturer.</param>
        /// <param name="name">The manufacturer's name.</param>
        [JsonConstructor]
        public ManufacturerResult(Guid uniqueId, string name)
        {
            // A missing "uid" yields Guid.Empty, so callers should not treat a non-null result as
            // proof of a real id.
            UniqueId = uniqueId;
            Name = name;
        }
    }
}
