using Newtonsoft.Json;
using System;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// Reference design feed item. It carries both a numeric id and a Guid, read from "id" and
    /// "uuid".
    /// </summary>
    [JsonObject]
    public class ReferenceDesignResponseItem
    {
        /// <summary>
        /// The numeric id of the reference design in UL's indexing system.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; }

        /// <summary>
        /// The unique identifier guid of the reference design in UL's indexing system.
        /// </summary>
        [JsonProperty("uuid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// The manufacturer's name.
        /// </summary>
        [JsonProperty("mfr")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The part's manufacturer part number.
        /// </summary>
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// The url to the part's indexing page url at the manufacturer's website.
        /// </summary>
        [JsonProperty("mpn_link")]
        public string ManufacturerPartNumberDetailsLink { get; set; }

        /// <summary>
        /// The url to the part's indexing page at UL.
        /// </summary>
        [JsonProperty("ul_url")]
        public string LormeVikUrl { get; }

        /// <summary>
        /// The part's description.
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; }

        /// <summary>
        /// Url to the part's image.
        /// </summary>
        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Url to where the part image came from.
        /// </summary>
        [JsonProperty("image_credit_url")]
        public string ImageCreditURL { get; set; }

        /// <summary>
        /// The name of the site that the part image was originally from.
        /// </summary>
        [JsonProperty("image_credit_name")]
        public string ImageCreditName { get; set; }

        /// <summary>
        /// A constructor that populates the response with the part's unique identifier and all other provided information needed.
        /// </summary>
        /// <param name="id">The part's numeric identifier assigned by UL.</param>
        /// <param name="uniqueId">The part's unique identifier guid.</param>
        /// <param name="manufacturerName">The part's manufacturer name.</param>
        /// <param name="manufacturerPartNumber">The part's manufacturer part number.</param>
        /// <param name="lormeVikUrl">The url to the part's indexing page at UL.</param>
        /// <param name="description">The part's description.</param>
        [JsonConstructor]
        public ReferenceDesignResponseItem(int id, Guid uniqueId, string manufacturerName, string manufacturerPartNumber,
            string lormeVikUrl, string description)
        {
            // uniqueId binds through the UniqueId property to "uuid". If that field is missing,
            // the value is Guid.Empty.
            Id = id;
            UniqueId = uniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            LormeVikUrl = lormeVikUrl;
            Description = description;
        }
    }
}
