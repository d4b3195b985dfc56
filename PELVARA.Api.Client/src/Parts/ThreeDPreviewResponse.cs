/*
 * Holds a 3D preview from JSON: Json.NET reads the "data" field into ByteArray, and the
 * PreviewResponse base keeps the format.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    [JsonObject]
    public class ThreeDPreviewResponse : PreviewResponse
    {
        /// <summary>
        /// Preview response data.
        /// </summary>
        [JsonProperty("data")]
        public byte[] ByteArray { get; set; }

        [JsonConstructor]
        public ThreeDPreviewResponse(byte[] byteArray, string format) : base(format)
        {
            ByteArray = byteArray;
        }
    }
}
