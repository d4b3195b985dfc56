using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using PELVARA.Api.Client.Models.Parts;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Details of a part found by a CIP search: its parametric data, previews and distributor
    /// data, each only when it was asked for.
    /// </summary>
    [JsonObject]
    public class CIPPartDetailsResult
    {
        [JsonProperty("uid")]
        public Guid UniqueId { get; }

        [JsonProperty("manufacturer")]
        public string ManufacturerName { get; }

        [JsonProperty("mpn")]
        public string ManufacturerPartNumber { get; }

        [JsonProperty("parametric_data")]
        public Dictionary<string, string> ParametricData { get; set; }

        [JsonProperty("preview_data")]
        public PreviewData PreviewData { get; set; }

        [JsonProperty("distributor_part_numbers")]
        public IEnumerable<DistributorPartDetail> DistributorPartDetails { get; set; }

        [JsonConstructor]
        public CIPPartDetailsResult(Guid uniqueId, string manufacturerName, string manufacturerPartNumber)
        {
            UniqueId = uniqueId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
        }
    }
}
