using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.VLS
{
    /// <summary>
    /// VLS does not use the same query parameter filtering approach as the rest of the LaunchChecker.
    /// Normally, the LaunchChecker uses header parameters to facilitate querying of the records,
    /// but VLS has an extensive number of parameters which cannot be squashed into a single argument
    /// i.e. the old LaunchChecker had query parameter 'classification' (for filters i.e. all, forCe, digikey, part)
    /// and query parameter 'partners' (for different subscriber names).
    /// 
    /// As VLS requires multiple parameters, JSON body for the request is used to apply the argument
    /// to the query.
    /// </summary>
    public class VLSSearchRequest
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
        public int Limit { get; set; } = 10;  // specifying default search size in the class

        /// <summary>
        /// With no StringEnumConverter applied here, Newtonsoft writes this enum as its integer
        /// value, so the member order in StatusFilter is part of the wire format.
        /// </summary>
        [JsonProperty("status_filter")]
        public StatusFilter StatusFilter { get; set; } = StatusFilter.All;
        
        /// <summary>
        /// Defaults to Last4Weeks. Like StatusFilter, it is written as an integer unless a
        /// converter is configured.
        /// </summary>
        [JsonProperty("request_date_filter")]
        public DateFilter RequestDateFilter { get; set; } = DateFilter.Last4Weeks;
        
        /// <summary>
        /// C# default constructor.
        /// </summary>
        public VLSSearchRequest() { }

        /// <summary>
        /// C# parametrized constructor.
        /// </summary>
        public VLSSearchRequest(
            int start,
            int limit,
            StatusFilter statusFilter,
            DateFilter requestDateFilter)
        {
            // This overrides the Limit default of 10 and the filter defaults with whatever is
            // passed in.
            Start = start;
            Limit = limit;
            StatusFilter = statusFilter;
            RequestDateFilter = requestDateFilter;
        }

        /// <summary>
        /// C# copy constructor
        /// </summary>
        public VLSSearchRequest(VLSSearchRequest copy)
        {
            Start = copy.Start;
            Limit = copy.Limit;
            StatusFilter = copy.StatusFilter;
            RequestDateFilter = copy.RequestDateFilter;
        }
    }
}
