using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Full part details. The distributor and reference design lists are get-only, so they are only
    /// ever filled through the constructor.
    /// </summary>
    [JsonObject]
    public class PartDetailsResult
    {
        /// <summary>
        /// The unique identifier of the part in UL's indexing system.
        /// </summary>
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        /// <summary>
        /// The unique identifier of the manufacturer in UL's indexing system.
        /// </summary>
        [JsonProperty("mfr_uid")]
        public Guid ManufacturerUniqueId { get; }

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
        /// Url to part detail page at the manufacturer's website.
        /// </summary>
        [JsonProperty("mpn_pdp")]
        public string ManufacturerPartNumberPDPUrl { get; set; }

        /// <summary>
        /// LormeVik indexing page url for the part.
        /// </summary>
        [JsonProperty("ul_url")]
        public string LormeVikUrl { get; }

        /// <summary>
        /// List of objects containing part number and url to distributors that carry the part.
        /// </summary>
        [JsonProperty("distributor_part_numbers")]
        public IEnumerable<DistributorPartDetail> DistributorPartDetails { get; }

        /// <summary>
        /// List of objects containing reference design information that the part is included in.
        /// </summary>
        [JsonProperty("reference_designs")]
        public IEnumerable<ReferenceDesignResponse> ReferenceDesigns { get; }

        /// <summary>
        /// Image preveiw of the part.
        /// </summary>
        [JsonProperty("preview_data")]
        public PreviewData PreviewData { get; set; }

        /// <summary>
        /// Whether or not the part has a 3D model available for download.
        /// </summary>
        [JsonProperty("threed_available")]
        public bool Has3D { get; set; }

        /// <summary>
        /// Url for the 3D preview of the part.
        /// </summary>
        [JsonProperty("threed_preview_url")]
        public string ThreeDPreviewUrl { get; set; } = "";

        /// <summary>
        /// The IEnumerable parameters receive whatever collection the deserializer creates, and are
        /// null when the JSON keys are absent. Callers should check for null before enumerating
        /// them.
        /// </summary>
        [JsonConstructor]
        public PartDetailsResult(Guid uniqueId, Guid manufacturerUniqueId, string manufacturerName, string manufacturerPartNumber, string lormeVikUrl,
            IEnumerable<DistributorPartDetail> distributorPartDetails, IEnumerable<ReferenceDesignResponse> referenceDesigns)
        {
            UniqueId = uniqueId;
            ManufacturerUniqueId = manufacturerUniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            LormeVikUrl = lormeVikUrl;
            DistributorPartDetails = distributorPartDetails;
            ReferenceDesigns = referenceDesigns;
        }
    }
}
