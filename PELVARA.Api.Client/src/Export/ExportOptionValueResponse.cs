using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// One choice in an option list. Name and DisplayText are for display, while Value is the
    /// string sent back to the service.
    /// </summary>
    [JsonObject]
    public class ExportOptionValueResponse
    {
        /// <summary>
        /// The name of the option value.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; }

        /// <summary>
        /// Text to display to the user in the dropdown selection.
        /// </summary>
        [JsonProperty("display_text")]
        public string DisplayText { get; }

        /// <summary>
        /// Value to send to API in export request for this option.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// A constructor that requires the option value's name, display text, and option value for creating an export option item value.
        /// </summary>
        /// <param name="name">The name of the option value.</param>
        /// <param name="displayText">Text to display to the user in the dropdown selection.</param>
        /// <param name="value">Value to send to API in export request for this option.</param>
        [JsonConstructor]
        public ExportOptionValueResponse(string name, string displayText, string value)
        {
            // All three fields are get-only, so they can be set only here.
            Name = name;
            DisplayText = displayText;
            Value = value;
        }
    }
}
