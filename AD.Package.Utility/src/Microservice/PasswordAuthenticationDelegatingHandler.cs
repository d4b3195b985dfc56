/*
 * Adds an Authorization header to each outgoing request using a token obtained by the
 * resource-owner password grant. GetToken reads the entry for the settings cache key; when it is
 * missing or expired, GetToken calls GetNewToken, stores the result and returns it directly.
 * GetNewToken resolves the token endpoint through a lazily built DiscoveryCache, takes a username
 * and password from ICredentialsProvider for that one request, and sends them with the client id,
 * secret and scopes.
 */
using IdentityModel.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace AD.Package.Utility.Microservice
{
    public class PasswordAuthenticationDelegatingHandler : DelegatingHandler
    {
        private readonly AccessTokensCacheManager m_AccessTokensCacheManager;
        private readonly ICredentialsProvider m_CredentialsProvider;
        private readonly BaseApiSettings m_Settings;
        private readonly IHttpClientFactory m_ClientFactory;
        private readonly ILogger m_Logger;
        private DiscoveryCache m_DiscoveryCache;
        /// <summary>
        /// Null dependencies fail at construction rather than on the first request.
        /// </summary>
        public PasswordAuthenticationDelegatingHandler(IHttpClientFactory clientFactory, ICredentialsProvider credentialsProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<BaseApiSettings> settings, ILogger<PasswordAuthenticationDelegatingHandler> logger)
        {
            m_ClientFactory = clientFactory ?? throw new ArgumentNullException(nameof(clientFactory));
            m_CredentialsProvider = credentialsProvider ?? throw new ArgumentNullException(nameof(credentialsProvider));
            m_AccessTokensCacheManager = accessTokensCacheManager ?? throw new ArgumentNullException(nameof(accessTokensCacheManager));
            m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
            m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));

        }

        /// <summary>
        /// Any failure to obtain a token is thrown here, before the request reaches the inner
        /// handler.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = await GetToken();
            request.Headers.Authorization = new AuthenticationHeaderValue(token.TokenType, token.AccessToken);
            return await base.SendAsync(request, cancellationToken);
        }
        private async Task<AccessTokenValue> GetToken()
        {
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            
            // An expired entry leads to a full password request just like a missing one; no
            // refresh token is used.
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
            {
                // we need to refetch a token ourselves
                AccessTokenValue accessToken = await GetNewToken(currentAccessToken);
                m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, accessToken);

                // Returns the freshly fetched value itself rather than reading it back from the
                // cache.
                return accessToken;
            }
            else
            {
                return new AccessTokenValue(currentAccessToken.Token);
            }
        }
        private async Task<AccessTokenValue> GetNewToken(AccessTokenCacheEntry currentAccessToken)
        {
            m_Logger.LogTrace($"GetNewToken - Getting endpoint info from {m_Settings.BaseSsoUrl}");
            var disco = await DiscoveryCache.GetAsync();
            if (disco.IsError)
            {
                m_Logger.LogError(disco.Error);
                throw new Exception(disco.Error);
            }

            var client = m_ClientFactory.CreateClient();
            // Credentials are requested from the provider each time a token is fetched and are not
            // held by this handler.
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

            // An error response is logged and thrown, so nothing is stored in the cache for it.
            if (tokenResponse.IsError)
            {
                m_Logger.LogError(tokenResponse.Error);
                throw new Exception(tokenResponse.Error);
            }
            m_Logger.LogTrace($"GetNewToken - Got token response: {tokenResponse.HttpStatusCode}");

            // Convert TokenResponse to AccessTokenValue
            return new AccessTokenValue(tokenResponse);
        }
        /// <summary>
        /// Built once from the SSO base URL and the policy flags, then reused by later fetches.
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
