/*
 * Holds the endpoint, client and discovery settings read by the token managers and handlers, plus
 * a derived cache key.
 */
namespace AD.Package.Utility.Microservice
{
    public class BaseApiSettings
    {
        public string CacheKey { get; set; }
        public string BaseUrl { get; set; }
        public string BaseSsoUrl { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string CallbackUrl { get; set; }
        public string Scopes { get; set; }
        /// <summary>
        /// Falls back to ClientId when CacheKey is null or empty; with CacheKey "" and ClientId
        /// "svc" the key is "svc".
        /// </summary>
        public string GetCacheKey
        {
            get
            {
                if (!string.IsNullOrEmpty(CacheKey)) return CacheKey;

                return ClientId;
            }
        }
        /// <summary>
        /// The three discovery checks default to on and must be set to false explicitly to relax
        /// them.
        /// </summary>
        public bool RequireHttps { get; set; } = true;
        public bool ValidateIssuerName { get; set; } = true;
        public bool ValidateEndpoints { get; set; } = true;
    }
}
