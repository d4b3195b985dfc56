using Newtonsoft.Json;
using System.Collections.Generic;

namespace PELVARA.Api.Client.Models.Parts
{
    /// <summary>
    /// Same shape as PartSearchResponse, but with SearchResult items. Hits can exceed the number of
    /// items in the list.
    /// </summary>
    [JsonObject]
    public class SearchResponse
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
        public List<SearchResult> SearchResults { get; }

        /// <summary>
        /// A constructor that requires the hits and search results to populate the response.
        /// </summary>
        /// <param name="hits">The number of total results.</param>
        /// <param name="searchResults">The list containing search restults.</param>
        [JsonConstructor]
        public SearchResponse(int hits, List<SearchResult> searchResults)
        {
            // If "results" is absent, SearchResults is null.
            Hits = hits;
            SearchResults = searchResults;
        }
    }
}
