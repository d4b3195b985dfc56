using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Distributor listing for a part. Both URL properties may be null when the JSON omits them.
    /// </summary>
    [JsonObject]
    public class DistributorPartDetail
    {
        /// <summary>
        /// The name of the distributor.
        /// </summary>
        [JsonProperty("distributor")]
        public string DistributorName { get; }

        /// <summary>
        /// Part number assigned by the distributor.
        /// </summary>
        [JsonProperty("dpn")]
        public string DistributorPartNumber { get; }

        /// <summary>
        /// Url to part detail page at the distributor's website.
        /// </summary>
        [JsonProperty("distributor_pdp_link")]
        public string DistributorPartDetailsPageUrl { get; set; }

        /// <summary>
        /// Url to part detail page at the manufacturer's website.
        /// </summary>
        [JsonProperty("mfr_pdp_link")]
        public string ManufacturerPartDetailsPageUrl { get; set; }

        /// <summary>
        /// The parameters bind to "distributor" and "dpn" through the property names
        /// DistributorName and DistributorPartNumber, not through the JSON names directly.
        /// </summary>
        [JsonConstructor]
        public DistributorPartDetail(string distributorName, string distributorPartNumber)
        {
            DistributorName = distributorName;
            DistributorPartNumber = distributorPartNumber;
        }
    }
}
