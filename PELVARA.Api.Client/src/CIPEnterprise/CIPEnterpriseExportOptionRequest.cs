using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIPEnterprise
{
    /// <summary>
    /// An option id and value pair for export_options. It is immutable once built.
    /// </summary>
    [JsonObject]
    public class CIPEnterpriseExportOptionRequest
    {
        /// <summary>
        /// The unique identifier assigned to the option by UL.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; }

        /// <summary>
        /// The value of the option.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// A constructor that requires the option's information for making an export request.
        /// </summary>
        /// <param name="id">The unique identifier assigned to the option by UL.</param>
        /// <param name="value">The value of the option.</param>
        [JsonConstructor]
        public CIPEnterpriseExportOptionRequest(int id, string value)
        {
            // Values are stored without validation.
            Id = id;
            Value = value;
        }
    }
}
