using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// One page of search results. Hits counts every match, so it can be larger than
    /// SearchResults.Count.
    /// </summary>
    [JsonObject]
    public class PartSearchResponse
    {
        /// <summary>
        /// The number of total hits.
        /// </summary>
        [JsonProperty("hits")]
        public int Hits { get; }

        /// <summary>
        /// List containing search result items.
        /// </summary>
        [JsonProperty("results")]
        public List<PartSearchResult> SearchResults { get; }

        /// <summary>
        /// A constructor that requires the hits and search results to populate the response.
        /// </summary>
        /// <param name="hits">The number of total results.</param>
        /// <param name="searchResults">The list containing search restults.</param>
        [JsonConstructor]
        public PartSearchResponse(int hits, List<PartSearchResult> searchResults)
        {
            // searchResults binds by its property name SearchResults, which maps to "results". If
            // the JSON has no "results", the list is null.
            Hits = hits;
            SearchResults = searchResults;
        }
    }
}
