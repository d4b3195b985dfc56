using Newtonsoft.Json;

namespace PELVARA.Api.Client.Models.CIP
{
    /// <summary>
    /// Distributor identity. Key is the value used in URLs, Name is for display.
    /// </summary>
    [JsonObject]
    public class DistributorResponse
    {
        /// <summary>
        /// The key to use when building distributor urls.
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// The distributor's name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// A constructor that requires the distriubtor's key and name.
        /// </summary>
        /// <param name="key">The key to use when building distributor urls.</param>
        /// <param name="name">The distributor's name</param>
        public DistributorResponse(string key, string name)
        {
            // The constructor has no JsonConstructor attribute. Newtonsoft.Json still uses it
            // because it is the only public constructor.
            Key = key;
            Name = name;
        }
    }
}
