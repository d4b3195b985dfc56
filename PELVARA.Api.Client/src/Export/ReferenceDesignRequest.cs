using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Export
{
    /// <summary>
    /// Request for a single reference design file. FormatId should be the Id taken from
    /// ReferenceDesignFileResponse.
    /// </summary>
    [JsonObject]
    public class ReferenceDesignRequest
    {
        /// <summary>
        /// Reference design file unique identifier.
        /// </summary>
        [JsonProperty("uid")]
        public string UniqueId { get; }

        /// <summary>
        /// Reference design file format identifier.
        /// </summary>
        [JsonProperty("format_id")]
        public int FormatId { get; }

        [JsonConstructor]
        public ReferenceDesignRequest(string uniqueId, int formatId)
        {
            // The uid is sent as a string and is not parsed here.
            UniqueId = uniqueId;
            FormatId = formatId;
        }
    }
}
