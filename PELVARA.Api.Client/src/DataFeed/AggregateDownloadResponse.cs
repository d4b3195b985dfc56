using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// Aggregated download counts. Count is computed on the client and is not taken from the JSON.
    /// </summary>
    [JsonObject]
    public class AggregateDownloadResponse
    {
        /// <summary>
        /// The number of aggregate download parts.
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; }

        /// <summary>
        /// The list of aggregate download parts.
        /// </summary>
        [JsonProperty("downloads")]
        public IEnumerable<AggregateDownload> AggregateDownloads { get; }

        /// <summary>
        /// A constructor that requires the list of aggregate downloads for populating the response fields.
        /// </summary>
        /// <param name="downloads">The list of aggregate download parts.</param>
        [JsonConstructor]
        public AggregateDownloadResponse(IEnumerable<AggregateDownload> downloads)
        {
            // downloads binds to the JSON "downloads" by its own name. If that field is absent,
            // the parameter is null and Count() throws.
            AggregateDownloads = downloads;
            // Count() enumerates the sequence once. For example, 3 items give Count = 3.
            Count = downloads.Count();
        }
    }
}
