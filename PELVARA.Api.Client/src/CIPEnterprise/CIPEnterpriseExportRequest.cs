using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.CIPEnterprise
{
    /// <summary>
    /// Export request body. The uid and host details are fixed at construction, and the output
    /// flags and options are set afterwards.
    /// </summary>
    [JsonObject]
    public class CIPEnterpriseExportRequest
    {
        /// <summary>
        /// The unique identifier of the part to export.
        /// </summary>
        [JsonProperty("uid"), JsonRequired]
        public Guid UniqueId { get; }

        /// <summary>
        /// The software requesting the export. Optional but helpful to UL.
        /// </summary>
        [JsonProperty("host_software")]
        public string HostSoftware { get; }

        /// <summary>
        /// Version of the software requesting the export. Optional but helpful to UL.
        /// </summary>
        [JsonProperty("host_version")]
        public string HostVersion { get; }

        /// <summary>
        /// CIP version.
        /// </summary>
        [JsonProperty("cip_version")]
        public string CIPVersion { get; }

        /// <summary>
        /// Whether or not you want a symbol for this part generated. Must be true if no other output is true.
        /// </summary>
        [JsonProperty("generate_symbol")]
        public bool GenerateSymbol { get; set; }

        /// <summary>
        /// Whether or not you want a footprint for this part generated.
        /// </summary>
        [JsonProperty("generate_footprint")]
        public bool GenerateFootprint { get; set; }

        /// <summary>
        /// Whether or not you want a 3-D model for this part generated.
        /// </summary>
        [JsonProperty("generate_3d")]
        public bool Generate3D { get; set; }

        /// <summary>
        /// Options IDs and values selected by a user during the export requests. By default none are needed to not set this field. UL matches options from other CAD formats automatically. Each option included must be intersected between listed used and the output catalog.
        /// </summary>
        [JsonProperty("export_options")]
        public IEnumerable<CIPEnterpriseExportOptionRequest> ExportOptions { get; set; }

        /// <summary>
        /// A constructor that requires the part's unique identifier and export options.
        /// </summary>
        /// <param name="uniqueId">The unique identifier assigned to the part by UL.</param>
        /// <param name="cipVersion">The CIP version of the software requesting the export.</param>
        /// <param name="hostSoftware">The name of the software requesting the export.</param>
        /// <param name="hostVersion">The version of the software requesting the export.</param>
        [JsonConstructor]
        public CIPEnterpriseExportRequest(Guid uniqueId, string cipVersion, string hostSoftware, string hostVersion)
        {
            // UniqueId is a value type, so JsonRequired never fails on it during serialization;
            // Guid.Empty is sent as-is.
            UniqueId = uniqueId;
            // Any of these strings may be null. Null values are still serialized as null fields.
            CIPVersion = cipVersion;
            HostSoftware = hostSoftware;
            HostVersion = hostVersion;
        }
    }
}
