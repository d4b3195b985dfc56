/*
 * Manages a password-grant access token behind the TokenManager interface and keeps it in the
 * shared cache under the settings cache key. GetToken returns the cached token while it is live.
 * Otherwise it resolves the token endpoint through a lazily built DiscoveryCache, requests a new
 * token with the username and password from the provider, stores the raw response and returns a
 * value built from it. CheckToken, SetToken and ClearToken work on the same key, so clearing makes
 * the next GetToken request a new token.
 */
using IdentityModel.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace AD.Package.Utility.Microservice
{
    public class PasswordAuthenticationTokenManager : TokenManager
    {
        private readonly AccessTokensCacheManager m_AccessTokensCacheManager;
        private readonly ICredentialsProvider m_CredentialsProvider;
        private readonly BaseApiSettings m_Settings;
        private readonly IHttpClientFactory m_ClientFactory;
        private readonly ILogger m_Logger;
        private DiscoveryCache m_DiscoveryCache;
        public PasswordAuthenticationTokenManager(IHttpClientFactory clientFactory, ICredentialsProvider credentialsProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<BaseApiSettings> settings, ILogger<PasswordAuthenticationTokenManager> logger)
        {
            m_ClientFactory = clientFactory ?? throw new ArgumentNullException(nameof(clientFactory));
            m_CredentialsProvider = credentialsProvider ?? throw new ArgumentNullException(nameof(credentialsProvider));
            m_AccessTokensCacheManager = accessTokensCacheManager ?? throw new ArgumentNullException(nameof(accessTokensCacheManager));
            m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
            m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// No refresh is attempted: a missing or expired entry always leads to a full password
        /// request.
        /// </summary>
        public override async Task<AccessTokenValue> GetToken()
        {
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);

            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
            {
                // we need to refetch a token ourselves
                var accessToken = await GetNewToken(currentAccessToken);
                m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, accessToken);

                // The return value is built from the response just received, not read back from
                // the cache entry written above.
                return new AccessTokenValue(accessToken);
            }
            else
            {
                return new AccessTokenValue(currentAccessToken.Token);
            }
        }
        private async Task<TokenResponse> GetNewToken(AccessTokenCacheEntry currentAccessToken)
        {
            m_Logger.LogTrace($"GetNewToken - Getting endpoint info from {m_Settings.BaseSsoUrl}");
            // A discovery error is logged and thrown before credentials are even requested.
            var disco = await DiscoveryCache.GetAsync();
            if (disco.IsError)
            {
                m_Logger.LogError(disco.Error);
                throw new Exception(disco.Error);
            }

            var client = m_ClientFactory.CreateClient();
            // Credentials are taken from the provider on each fetch and are not kept on this
            // instance.
            var credentials = m_CredentialsProvider.GetCredentials();
            m_Logger.LogTrace($"GetNewToken - Getting token from {disco.TokenEndpoint}");
            var tokenResponse = await client.RequestPasswordTokenAsync(new PasswordTokenRequest
            {
                Address = disco.TokenEndpoint,
                ClientId = m_Settings.ClientId,
                ClientSecret = m_Settings.ClientSecret,
                Scope = m_Settings.Scopes,
                UserName = credentials.Username,
                Password = credentials.Password
            });

            // Errors throw before GetToken's cache write, so a failed response is never stored.
            if (tokenResponse.IsError)
            {
                m_Logger.LogError(tokenResponse.Error);
                throw new Exception(tokenResponse.Error);
            }

            m_Logger.LogTrace($"GetNewToken - Got token response: {tokenResponse.HttpStatusCode}");

            return tokenResponse;
        }

        /// <summary>
        /// True only when a non-expired entry exists for the key; no network call is made.
        /// </summary>
        public override bool CheckToken()
        {
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Stores the value, then reads the cache back and returns null when the entry is missing
        /// or already expired, so a caller can detect an unusable token immediately.
        /// </summary>
        public override AccessTokenValue SetToken(AccessTokenValue accessToken)
        {
            m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, accessToken); ;

            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
            {
                return null;
            }
            else
            {
                return new AccessTokenValue(currentAccessToken.Token);
            }
        }
        /// <summary>
        /// Drops the entry, so the next GetToken requests a fresh token.
        /// </summary>
        public override void ClearToken()
        {
            m_AccessTokensCacheManager.ClearToken(m_Settings.GetCacheKey);
        }

        /// <summary>
        /// Created on first access from settings and reused by later fetches.
        /// </summary>
        private DiscoveryCache DiscoveryCache
        {
            get
            {
                if (m_DiscoveryCache == null)
                {
                    m_DiscoveryCache = new DiscoveryCache(
                        m_Settings.BaseSsoUrl,
                        new DiscoveryPolicy
                        {
                            RequireHttps = m_Settings.RequireHttps,
                            ValidateIssuerName = m_Settings.ValidateIssuerName,
                            ValidateEndpoints = m_Settings.ValidateEndpoints
                        });
                }
                return m_DiscoveryCache;
            }
        }
    }
}
