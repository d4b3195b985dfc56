using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Result of a single lookup. part_data may be absent when Exists is false, so FindPartResult
    /// can be null.
    /// </summary>
    [JsonObject]
    public class FindPartResponse
    {
        /// <summary>
        /// A boolean value indicating if UL has data for the requested part.
        /// </summary>
        [JsonProperty("exists")]
        public bool Exists { get; set; }

        /// <summary>
        /// A boolean value indicating if UL has cad models for the requested part.
        /// </summary>
        [JsonProperty("has_cad_models")]
        public bool HasCadModels { get; set; }

        /// <summary>
        /// Data about the liecensed part.
        /// </summary>
        [JsonProperty("part_data")]
        public FindPartResult FindPartResult { get; set; }
    }
}
