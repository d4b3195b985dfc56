using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// List of recent downloads. Count comes from the JSON and is not computed from the list.
    /// </summary>
    [JsonObject]
    public class RecentDownloadResponse
    {
        /// <summary>
        /// The number of total records in the list.
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// The list of recent download parts.
        /// </summary>
        [JsonProperty("downloads")]
        public IEnumerable<RecentDownload> RecentDownloads { get; set; }

        /// <summary>
        /// A constructor that requires the record count and the list of recent downloads.
        /// </summary>
        /// <param name="count">The number of total records in the list.</param>
        /// <param name="recentDownloads">The list of recent download parts.</param>
        [JsonConstructor]
        public RecentDownloadResponse(int count, IEnumerable<RecentDownload> recentDownloads)
        {
            // recentDownloads does not match the JSON key "downloads" by name, so this parameter
            // may come in as null. The RecentDownloads setter is then filled from "downloads".
            Count = count;
            RecentDownloads = recentDownloads;
        }
    }
}
