/*
 * Adds an Authorization header, built from a token's type and access token, to each outgoing
 * HttpClient request, using a token obtained by the client-credentials grant. SendAsync calls
 * GetToken, which reads the shared AccessTokensCacheManager and, only when it gets null, calls
 * GetNewToken and stores that value under the settings cache key. GetNewToken resolves the token
 * endpoint through a lazily built DiscoveryCache and requests a token with the configured client
 * id, secret and scopes, throwing on any discovery or token error.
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
    public class AuthenticationDelegatingHandler : DelegatingHandler
    {
        private readonly AccessTokensCacheManager m_AccessTokensCacheManager;
        private readonly BaseApiSettings m_Settings;
        private readonly IHttpClientFactory m_ClientFactory;
        private readonly ILogger m_Logger;
        private DiscoveryCache m_DiscoveryCache;
        public AuthenticationDelegatingHandler(IHttpClientFactory clientFactory, AccessTokensCacheManager accessTokensCacheManager, IOptions<BaseApiSettings> settings, ILogger<AuthenticationDelegatingHandler> logger)
        {
            m_ClientFactory = clientFactory ?? throw new ArgumentNullException(nameof(clientFactory));
            m_AccessTokensCacheManager = accessTokensCacheManager ?? throw new ArgumentNullException(nameof(accessTokensCacheManager));
            m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
            m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));

        }

        /// <summary>
        /// The token is fetched before the request is forwarded, so a discovery or token error is
        /// thrown from SendAsync and the inner handler never receives the request.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = await GetToken();
            request.Headers.Authorization = new AuthenticationHeaderValue(token.TokenType, token.AccessToken);
            return await base.SendAsync(request, cancellationToken);
        }
        private async Task<AccessTokenValue> GetToken()
        {
            // A new token is requested only when the cache returns null for the key; any non-null
            // value is used as returned.
            var token = m_AccessTokensCacheManager.GetToken(m_Settings.GetCacheKey);
            if (token == null)
            {
                token = await GetNewToken();
                m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, token); 
            }
            return token;
        }
        private async Task<AccessTokenValue> GetNewToken()
        {
            m_Logger.LogTrace($"GetNewToken - Getting endpoint info from {m_Settings.BaseSsoUrl}");
            var disco = await DiscoveryCache.GetAsync();
            if (disco.IsError)
            {
                m_Logger.LogError(disco.Error);
                throw new Exception(disco.Error);
            }

            var client = m_ClientFactory.CreateClient();
            m_Logger.LogTrace($"GetNewToken - Getting token from {disco.TokenEndpoint}");
            var tokenResponse = await client.RequestClientCredentialsTokenAsync(new ClientCredentialsTokenRequest
            {
                Address = disco.TokenEndpoint,
                ClientId = m_Settings.ClientId,
                ClientSecret = m_Settings.ClientSecret,
                Scope = m_Settings.Scopes
            });

            // Errors are thrown rather than returned, so a failed response never reaches the cache
            // write in GetToken.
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
        /// Built once from settings on first access and reused by later fetches.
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
