using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// One configurable export option. The Value of each entry in Values is what goes into
    /// ExportOptionRequest.Value, paired with this Id.
    /// </summary>
    [JsonObject]
    public class ExportOptionResponse
    {
        /// <summary>
        /// The unique identifier of the export option provided by UL.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; }

        /// <summary>
        /// The name of the export option.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; }

        /// <summary>
        /// Any text to be displayed next to the option dropdown in the user interfaces of integrations.
        /// </summary>
        [JsonProperty("display_text")]
        public string DisplayText { get; }

        /// <summary>
        /// Text to show user when they hover over a prompt for more information about the effect of the option.
        /// </summary>
        [JsonProperty("tooltip_text")]
        public string TooltipText { get; }

        /// <summary>
        /// Options data API has available for the selected option.
        /// </summary>
        [JsonProperty("values")]
        public IEnumerable<ExportOptionValueResponse> Values { get; }

        /// <summary>
        /// A constructor that requires the unique identifier of the option and data for creating an export option item.
        /// </summary>
        /// 
        /// <param name="id">The unique identifier assigned to the export type / format by UL.</param>
        /// <param name="name">The name of the export option.</param>
        /// <param name="displayText">The text shown to the user next to the option selection.</param>
        /// <param name="tooltipText">The text shown to the user when the hover over the the display text.</param>
        /// <param name="values">The possible values of the selected include option.</param>
        [JsonConstructor]
        public ExportOptionResponse(int id, string name, string displayText, string tooltipText, IEnumerable<ExportOptionValueResponse> values)
        {
            // values is stored as given and is null if the JSON has no "values".
            Id = id;
            Name = name;
            DisplayText = displayText;
            TooltipText = tooltipText;
            Values = values;
        }
    }
}
