using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIPEnterprise
{
    /// <summary>
    /// Part reference with manufacturer name and part number, serialized as "mfr" and "mpn". Unlike
    /// FindPartRequest, this type is immutable.
    /// </summary>
    [JsonObject]
    public class CIPEnterprisePartRequest
    {
        /// <summary>
        /// The part's manufacturer name.
        /// </summary>
        [JsonProperty("mfr")]
        public string ManufacturerName { get; }

        /// <summary>
        /// The part's manufacturer part number.
        /// </summary>
        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        /// <summary>
        /// A constructor that requires the part's manufacturer name and part number for populating the request.
        /// </summary>
        /// <param name="manufacturerName">The part's manufacturer's name.</param>
        /// <param name="manufacturerPartNumber">The part's manufacturer part number.</param>
        [JsonConstructor]
        public CIPEnterprisePartRequest(string manufacturerName, string manufacturerPartNumber)
        {
            // Neither value is checked for null here.
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
