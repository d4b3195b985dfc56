using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// VLS does not use the same query parameter filtering approach as the rest of the LaunchChecker.
    /// Normally, the LaunchChecker uses header parameters to facilitate querying of the records,
    /// but VLS has an extensive number of parameters which cannot be squashed into a single argument
    /// i.e. the old LaunchChecker had query parameter 'partners' (for different subscriber names).
    /// 
    /// As VLS requires multiple parameters, JSON body for the request is used to apply the argument
    /// to the query.
    /// </summary>
    [JsonObject]
    public class VLSGetRequestsFilters
    {
        /// <summary>
        /// Represents the number of results to skip before counting for next limit records.
        /// </summary>
        [JsonProperty("start")]
        public int Start { get; set; }

        /// <summary>
        /// Number of records to show after the results are queried, a limiter for the results.
        /// </summary>
        [JsonProperty("limit")]
        public int Limit { get; set; }

        /// <summary>
        /// Filter new status.
        /// </summary>
        [JsonProperty("include_status_new")]
        public bool IncludeNewStatus { get; set; }
        
        /// <summary>
        /// Filter open status
        /// </summary>
        [JsonProperty("include_status_open")]
        public bool IncludeOpenStatus { get; set; }
        
        /// <summary>
        /// Filter closed status
        /// </summary>
        [JsonProperty("include_status_closed")]
        public bool IncludeClosedStatus { get; set; }

        /// <summary>
        /// Filter requests opened for last x weeks if today_only is false.
        /// If today_only is true then it gets the records submitted today since the time
        /// passed to the argument. i.e. 05:50 PM UTC.
        /// </summary>
        [JsonProperty("request_date_filter")]
        public string RequestDateFilter { get; set; }

        /// <summary>
        /// All six fields are required to build an instance. This is also the type echoed back in
        /// VLSSearchResponse.Options.
        /// </summary>
        [JsonConstructor]
        public VLSGetRequestsFilters(int start, int limit, bool includeNewStatus,
            bool includeOpenStatus, bool includeClosedStatus, string requestDateFilter)
        {
            // Start and Limit are stored as given. Nothing here checks for negative or zero
            // values.
            Start = start;
            Limit = limit;
            IncludeNewStatus = includeNewStatus;
            IncludeOpenStatus = includeOpenStatus;
            IncludeClosedStatus = includeClosedStatus;
            // Kept as a string here, unlike the DateFilter enum in VLSSearchRequest.
            RequestDateFilter = requestDateFilter;
        }
    }
}
