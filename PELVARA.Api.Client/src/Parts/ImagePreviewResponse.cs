/*
 * Holds an image preview from JSON, adding the raw "data" string to the format kept by
 * PreviewResponse.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    [JsonObject]
    public class ImagePreviewResponse : PreviewResponse
    {
        /// <summary>
        /// Preview response data.
        /// </summary>
        [JsonProperty("data")]
        public string RawImageData { get; set; }

        [JsonConstructor]
        public ImagePreviewResponse(string format) : base(format)
        {
            // Stays empty, not null, when the JSON has no data field.
            RawImageData = "";
        }
    }
}
