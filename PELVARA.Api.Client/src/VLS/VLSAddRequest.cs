/*
 * Holds the fields sent to create a VLS request: the subscription code, manufacturer and part
 * number, which of symbol, footprint and 3D drawing are wanted, the priority, the ITAR flag and
 * notes. Every property is settable and serialized under its snake_case JSON name. The three
 * constructors build an instance with empty-string defaults, from a full set of values, or as a
 * field-by-field copy of another request.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    [JsonObject]
    public class VLSAddRequest
    {
        /// <summary>
        /// Subscription id.
        /// </summary>
        [JsonProperty("subscription_code")]
        public string SubscriptionCode { get; set; }
        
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
        /// Request priority.
        /// </summary>
        [JsonProperty("priority_value")]
        public string PriorityValue { get; set; }
        
        /// <summary>
        /// Was an ITAR.
        /// </summary>
        [JsonProperty("itar_restricted")]
        public bool ItarRestricted { get; set; }
        
        /// <summary>
        /// Notes for the request.
        /// </summary>
        [JsonProperty("notes")]
        public string Notes { get; set; }
        
        /// <summary>
        /// C# default constructor.
        /// </summary>
        public VLSAddRequest()
        {
            // Strings start as empty rather than null, so a request built here and sent without
            // edits writes "" for each text field; the booleans keep their default of false.
            SubscriptionCode = string.Empty;
            ManufacturerName = string.Empty;
            ManufacturerPartNumber = string.Empty;
            Notes = string.Empty;
            PriorityValue = string.Empty;
        }

        /// <summary>
        /// C# parametrized constructor.
        /// </summary>
        public VLSAddRequest(
            string subscriptionCode,
            string manufacturerName,
            string manufacturerPartNumber,
            bool symbolRequested,
            bool footprintRequested,
            bool threeDRequested,
            string priorityValue,
            bool itarRestricted,
            string notes)
        {
            // Arguments are stored without checks, so unlike with the default constructor, a null
            // passed here stays null and is written as JSON null.
            SubscriptionCode = subscriptionCode;
            ManufacturerName = manufacturerName;
            ManufacturerPartNumber = manufacturerPartNumber;
            SymbolRequested = symbolRequested;
            FootprintRequested = footprintRequested;
            ThreeDRequested = threeDRequested;
            // PriorityValue is a free string, unlike the enum filters used for search, so nothing
            // here limits which values it can hold.
            PriorityValue = priorityValue;
            ItarRestricted = itarRestricted;
            Notes = notes;
        }

        /// <summary>
        /// C# copy constructor.
        /// </summary>
        public VLSAddRequest(VLSAddRequest copy)
        {
            // Every member is a string or a bool, so after this copy the two requests can be
            // edited independently; passing null for copy throws on this first read.
            SubscriptionCode = copy.SubscriptionCode;
            ManufacturerName = copy.ManufacturerName;
            ManufacturerPartNumber = copy.ManufacturerPartNumber;
            SymbolRequested = copy.SymbolRequested;
            FootprintRequested = copy.FootprintRequested;
            ThreeDRequested = copy.ThreeDRequested;
            PriorityValue = copy.PriorityValue;
            ItarRestricted = copy.ItarRestricted;
            Notes = copy.Notes;
        }
    }
}
