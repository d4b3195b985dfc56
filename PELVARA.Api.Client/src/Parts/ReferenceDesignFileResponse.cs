using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Describes one downloadable reference design file. Format holds the value that is passed back
    /// when requesting the file.
    /// </summary>
    [JsonObject]
    public class ReferenceDesignFileResponse
    {
        /// <summary>
        /// The file's id.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; }

        /// <summary>
        /// The value used to request the file from the API.
        /// </summary>
        [JsonProperty("format")]
        public string Format { get; }

        /// <summary>
        /// If "id" is missing, Id defaults to 0.
        /// </summary>
        [JsonConstructor]
        public ReferenceDesignFileResponse(int id, string format)
        {
            Id = id;
            Format = format;
        }
    }
}
