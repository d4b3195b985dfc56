using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Body of a CIP download request: the part found by a CIP search, by manufacturer and part
    /// number, and the export format to download it in.
    /// </summary>
    [JsonObject]
    public class CIPDownloadRequest
    {
        [JsonProperty("mfr")]
        public string ManufacturerName { get; }

        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        [JsonProperty("export_format_id")]
        public int ExportFormatId { get; set; }

        [JsonConstructor]
        public CIPDownloadRequest(string manufacturerName, string manufacturerPartNumber, int exportFormatId)
        {
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            ExportFormatId = exportFormatId;
        }
    }
}
