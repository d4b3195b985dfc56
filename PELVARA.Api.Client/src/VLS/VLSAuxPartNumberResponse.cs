/*
 * Pairs a manufacturer name with a part number for one alternate entry of a VLS request, read from
 * mfr_name and pn through the JSON constructor.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    [JsonObject]
    public class VLSAuxPartNumberResponse
    {
        [JsonProperty("mfr_name")]
        public string Manufacturer { get; set; }

        [JsonProperty("pn")]
        public string PartNumber { get; set; }
        
        [JsonConstructor]
        public VLSAuxPartNumberResponse(string manufacturer, string partNumber)
        {
            Manufacturer = manufacturer;
            PartNumber = partNumber;
        }
    }
}
