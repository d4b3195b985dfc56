/*
 * Base for preview responses: it keeps the read-only "format" value that derived classes pass
 * through this protected constructor.
 */
using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    [JsonObject]
    public class PreviewResponse
    {
        /// <summary>
        /// CAD format preview file.
        /// </summary>
        [JsonProperty("format")]
        public string Format { get; }

        [JsonConstructor]
        protected PreviewResponse(string format)
        {
            Format = format;
        }
    }
}
