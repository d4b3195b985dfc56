using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// Body of an export request. Both a single format id and a list of ids are always serialized,
    /// because nothing in this type suppresses either one.
    /// </summary>
    [JsonObject]
    public class ExportRequest
    {
        /// <summary>
        /// The unique identifier of the part to export.
        /// </summary>
        [JsonProperty("uid"), JsonRequired]
        public string UniqueId { get; }

        /// <summary>
        /// The export type / format id to bundle the part for.
        /// </summary>
        [JsonProperty("export_format_id")]
        public int ExportFormatId { get; set; }

        /// <summary>
        /// The list of export type ids to bundle the part for.
        /// </summary>
        [JsonProperty("export_format_ids")]
        public List<int> ExportFormatIds { get; set; }

        /// <summary>
        /// A list of integer option id and value pairs.
        /// </summary>
        [JsonProperty("export_options")]
        public List<ExportOptionRequest> ExportOptions { get; set; }

        /// <summary>
        /// A constructor that requires the part's unique identifier guid for making an export request.
        /// </summary>
        /// <param name="uniqueId">The unique identifier id assigned to the part by UL.</param>

        [JsonConstructor]
        public ExportRequest(string uniqueId)
        {
            // The JsonRequired attribute makes a null uid fail during serialization, rather than
            // sending the request without it.
            UniqueId = uniqueId;
            // -1 is the default when no single format is chosen, because 0 could be a valid id.
            ExportFormatId = -1;
            // The lists start empty rather than null, so callers can Add to them directly and they
            // serialize as [].
            ExportFormatIds = new List<int>();
            ExportOptions = new List<ExportOptionRequest>();
        }
    }
}
