using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Reference design details. Files and RelatedParts are never initialised here, so they stay
    /// null when the JSON omits them.
    /// </summary>
    [JsonObject]
    public class ReferenceDesignResponse
    {
        /// <summary>
        /// The unique identifier of the reference design in UL's indexing system.
        /// </summary>
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// The title of the reference design.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; }

        /// <summary>
        /// The short description of the reference design.
        /// </summary>
        [JsonProperty("short_description")]
        public string ShortDescription { get; set; }

        /// <summary>
        /// The long description of the reference design.
        /// </summary>
        [JsonProperty("long_description")]
        public string LongDescription { get; set; }

        /// <summary>
        /// The manufacturer's website url.
        /// </summary>
        [JsonProperty("mfr_url")]
        public string ManufacturerUrl { get; set; }

        /// <summary>
        /// List of object containing reference design file information.
        /// Used to create download urls.
        /// </summary>
        [JsonProperty("files")]
        public IEnumerable<ReferenceDesignFileResponse> Files { get; set; }

        /// <summary>
        /// List of info for other parts related to the reference design.
        /// </summary>
        [JsonProperty("related_parts")]
        public IEnumerable<ReferenceDesignPartResponse> RelatedParts { get; set; }

        /// <summary>
        /// ShortDescription is filled by the constructor, yet it also has a setter. The
        /// deserializer may therefore write it again afterwards, though only with the same JSON
        /// value.
        /// </summary>
        [JsonConstructor]
        public ReferenceDesignResponse(Guid uniqueId, string title, string shortDescription)
        {
            UniqueId = uniqueId;
            Title = title;
            ShortDescription = shortDescription;
        }
    }
}
