using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// A part together with its number of downloads in the period.
    /// </summary>
    [JsonObject]
    public class AggregateDownload : ManufacturerPartResponse
    {
        /// <summary>
        /// The number of downloads the part has seen within the aggregate period.
        /// </summary>
        [JsonProperty("downloads")]
        public int Downloads { get; }

        /// <summary>
        /// A constructor that requires the downloads, manufacturer name, and manufacturer part number to populate the response fields.
        /// </summary>
        /// <param name="downloads">The number of downloads within the aggregate period.</param>
        /// <param name="manufacturerName">The part's manufacturer name.</param>
        /// <param name="manufacturerPartNumber">The part's manufacturer part number.</param>
        [JsonConstructor]
        public AggregateDownload(int downloads, string manufacturerName, string manufacturerPartNumber) : base(manufacturerName, manufacturerPartNumber)
        {
            // The base constructor sets the manufacturer name and part number first; then only the
            // count is stored here.
            Downloads = downloads;
        }
    }
}
