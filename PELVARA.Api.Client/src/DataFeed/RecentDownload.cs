using Newtonsoft.Json;
using System;

namespace PELVARA.Api.Client.Models.DataFeed
{
    /// <summary>
    /// One recent download, including when it happened.
    /// </summary>
    [JsonObject]
    public class RecentDownload : ManufacturerPartResponse
    {
        /// <summary>
        /// The date time that the part was downloaded.
        /// </summary>
        [JsonProperty("download_date")]
        public DateTime DownloadDate { get; set; }

        /// <summary>
        /// The number of minutes ago the part was downloaded.
        /// </summary>
        [JsonProperty("minutes_ago")]
        public int MinutesSince { get; set; }

        /// <summary>
        /// A constructor that populates the response with the download time and the part's manufacturer information.
        /// </summary>
        /// <param name="downloadDate">The date time that the part was downloaded.</param>
        /// <param name="minutesSince">The number of minutes ago the part was downloaded.</param>
        /// <param name="manufacturerName">The part's manufacturer name.</param>
        /// <param name="manufacturerPartNumber">The part's manufacturer part number.</param>
        [JsonConstructor]
        public RecentDownload(DateTime downloadDate, int minutesSince, string manufacturerName, string manufacturerPartNumber) : base(manufacturerName, manufacturerPartNumber)
        {
            // MinutesSince is whatever the service reports and is not derived from DownloadDate.
            DownloadDate = downloadDate;
            MinutesSince = minutesSince;
        }
    }
}
