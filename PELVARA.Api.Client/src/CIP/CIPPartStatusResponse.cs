using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// One part at one distributor, from a CIP part status request.
    /// </summary>
    [JsonObject]
    public class CIPPartStatusResponse
    {
        [JsonProperty("mfr")]
        public string ManufacturerName { get; }

        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        [JsonProperty("distributor")]
        public string DistributorName { get; }

        [JsonProperty("dpn")]
        public string DistributorPartNumber { get; }

        [JsonConstructor]
        public CIPPartStatusResponse(string manufacturerName, string manufacturerPartNumber, string distributorName, string distributorPartNumber)
        {
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            DistributorName = distributorName;
            DistributorPartNumber = distributorPartNumber;
        }
    }
}
