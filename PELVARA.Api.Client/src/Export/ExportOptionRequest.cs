using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// Pairs an option Id from ExportOptionResponse with one of that option's value strings.
    /// </summary>
    [JsonObject]
    public class ExportOptionRequest
    {        
        /// <summary>
        /// The unique identifier of the export option.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// The value of the export option.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }

        /// <summary>
        /// A constructor that requires the option id and value for making an export request.
        /// </summary>
        /// <param name="id">The unique identifier assigned to the option by UL.</param>
        /// <param name="value">The value of the export option.</param>
        [JsonConstructor]
        public ExportOptionRequest(int id, string value)
        {
            // Both fields stay settable, so a request can be edited after it is built.
            Id = id;
            Value = value;
        }
    }
}
