using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// Update body. No subscription code, ITAR flag or notes here, unlike VLSAddRequest.
    /// </summary>
    [JsonObject]
    public class VLSUpdateRequest
    {
        /// <summary>
        /// The JSON field name specified here is request_id and not RequestId as a JSON
        /// name generation policy is applied in LaunchChecker to make all properties snake_case,
        /// hence RequestId instead of Request_Id in C#. This is to facilitate the common
        /// pattern of parameters in backend api header.
        /// 
        /// For C#: Request_Id if RequestId.
        /// </summary>
        [JsonProperty("request_id")]
        public string RequestId { get; set; }
        
        /// <summary>
        /// Manufacturer name.
        /// </summary>
        [JsonProperty("mfr_name")]
        public string ManufacturerName { get; set; }
        
        /// <summary>
        /// Manufacturer part number.
        /// </summary>
        [JsonProperty("mfr_pn")]
        public string ManufacturerPartNumber { get; set; }

        /// <summary>
        /// Was symbol requested.
        /// </summary>
        [JsonProperty("request_symbol")]
        public bool SymbolRequested { get; set; }
        
        /// <summary>
        /// Was footprint requested.
        /// </summary>
        [JsonProperty("request_footprint")]
        public bool FootprintRequested { get; set; }
        
        /// <summary>
        /// Was 3D drawing requested.
        /// </summary>
        [JsonProperty("request_3d")]
        public bool ThreeDRequested { get; set; }
        
        /// <summary>
        /// Written as priority_value, while the parametrized constructor names its input
        /// "priority".
        /// </summary>
        [JsonProperty("priority_value")]
        public string PriorityValue { get; set; }

        /// <summary>
        /// C# default constructor.
        /// </summary>
        public VLSUpdateRequest()
        {
            // The three bools keep their default of false, so a default-built update sends no
            // modelling parts requested.
            RequestId = string.Empty;
            ManufacturerName = string.Empty;
            ManufacturerPartNumber = string.Empty;
            PriorityValue = string.Empty;
        }

        /// <summary>
        /// C# parametrized constructor.
        /// </summary>
        public VLSUpdateRequest(
            string requestId,
            string manufacturerName,
            string manufacturerPartNumber,
            bool symbolRequested,
            bool footprintRequested,
            bool threeDRequested,
            string priority)
        {
            RequestId = requestId;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            SymbolRequested = symbolRequested;
            FootprintRequested = footprintRequested;
            ThreeDRequested = threeDRequested;
            // The priority argument goes into PriorityValue, the *_value form that
            // VLSDetailsResponse also carries.
            PriorityValue = priority;
        }

        /// <summary>
        /// C# copy constructor.
        /// </summary>
        public VLSUpdateRequest(VLSUpdateRequest copy)
        {
            RequestId = copy.RequestId;
            ManufacturerName = copy.ManufacturerName;
            ManufacturerPartNumber = copy.ManufacturerPartNumber;
            SymbolRequested = copy.SymbolRequested;
            FootprintRequested = copy.FootprintRequested;
            ThreeDRequested = copy.ThreeDRequested;
            PriorityValue = copy.PriorityValue;
        }
    }
}
