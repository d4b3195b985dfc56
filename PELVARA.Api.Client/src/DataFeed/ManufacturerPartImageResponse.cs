using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// Part image with attribution. The attribution fields are never null, while Url may be.
    /// </summary>
    [JsonObject]
    public class ManufacturerPartImageResponse
    {
        /// <summary>
        /// Url to the part's preview image.
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; }

        /// <summary>
        /// Text to display when referencing where the image came from.
        /// </summary>
        [JsonProperty("attribution_text")]
        public string AttributionText { get; }

        /// <summary>
        /// Url to link the attribution text to.
        /// </summary>
        [JsonProperty("attribution_url")]
        public string AttributionUrl { get; }

        /// <summary>
        /// A constructor that requires the image url, attribution text, and attribution url to populate the response fields.
        /// </summary>
        /// <param name="url">Url to the part's preview image.</param>
        /// <param name="attributionText">Text to display when referencing where the image came from.</param>
        /// <param name="attributionUrl">Url to link the attribution text to.</param>
        [JsonConstructor]
        public ManufacturerPartImageResponse(string url, string attributionText, string attributionUrl)
        {
            Url = url;
            // Null attribution values become "", so callers can display them without a null check.
            AttributionText = attributionText ?? "";
            AttributionUrl = attributionUrl ?? "";
        }
    }
}
