/*
 * Swaps a per-request AuthContent header for an Authorization header obtained through the OAuth
 * password grant. SendAsync strips the header and hands its first value to GetPasswordToken, which
 * looks in the shared token cache under a key built from the settings key and the raw header text.
 * On a miss, it decrypts the header into a user name and password and calls GetNewPasscodeToken.
 * That method resolves the token endpoint through the lazily built DiscoveryCache, then requests
 * the token. Successful tokens are cached for later requests with the same header.
 */
using IdentityModel.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace AD.Package.Utility.Microservice
{
    /// <summary>
    /// Message handler that takes encrypted user credentials from a per-request AuthContent header
    /// and sends the request even when no token can be had.
    /// </summary>
    public class PasswordHeaderAuthenticationDelegatingHandler : DelegatingHandler
    {
        private readonly AccessTokensCacheManager m_AccessTokensCacheManager;
        private readonly BaseApiSettings m_Settings;
        private readonly IHttpClientFactory m_ClientFactory;
        private readonly ILogger m_Logger;
        private DiscoveryCache m_DiscoveryCache;
        public PasswordHeaderAuthenticationDelegatingHandler(IHttpClientFactory clientFactory, AccessTokensCacheManager accessTokensCacheManager, IOptions<BaseApiSettings> settings, ILogger<PasswordHeaderAuthenticationDelegatingHandler> logger)
        {
            m_ClientFactory = clientFactory ?? throw new ArgumentNullException(nameof(clientFactory));
            m_AccessTokensCacheManager = accessTokensCacheManager ?? throw new ArgumentNullException(nameof(accessTokensCacheManager));
            m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
            m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));

        }

        /// <summary>
        /// Every path sends the request once; only a discovery error, thrown further down, keeps it
        /// from being sent.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            IEnumerable<string> authContent = null;
            // The header is removed before sending so the encrypted credentials never reach the
            // downstream service.
            request.Headers.TryGetValues("AuthContent", out authContent);
            request.Headers.Remove("AuthContent");
            
            // Only the first AuthContent value is used; with no header the request goes out
            // without authorization.
            var token = await GetPasswordToken(authContent?.FirstOrDefault());
            if(token != null)
            {
                // The scheme comes from the token's own type rather than a fixed value, so
                // whatever type the server returns is written into the header.
                request.Headers.Authorization = new AuthenticationHeaderValue(token.TokenType, token.AccessToken);
            }
            return await base.SendAsync(request, cancellationToken);
        }
        /// <summary>
        /// A cached token is reused only for requests carrying the same header content.
        /// </summary>
        private async Task<AccessTokenValue> GetPasswordToken(string authContent)
        {
            if (authContent == null)
            {
                return null;
            }
            // The raw, still-encrypted header text is part of the key: with a settings key of
            // "api" and header "abc", the entry is "api:abc". Different credentials therefore
            // never share a cached token.
            var cacheKey = $"{m_Settings.GetCacheKey}:{authContent}";
            var token = m_AccessTokensCacheManager.GetToken(cacheKey);
            if (token == null)
            {
                // Decryption runs only on a cache miss, so repeated requests with the same header
                // skip it and the token call entirely.
                var decryptedContent = PasswordHeaderAuthenticationContent.DecryptContent(authContent);
                token = await GetNewPasscodeToken(decryptedContent.UserName, decryptedContent.Password);
                // Failed password grants are neither cached nor thrown; the request goes on
                // without an Authorization header.
                if (!token.IsError)
                {
                    m_AccessTokensCacheManager.AddOrUpdateToken(cacheKey, token);
                } else
                {
                    token = null;
                }
            }
            return token;
        }
        private async Task<AccessTokenValue> GetNewPasscodeToken(string username, string password)
        {
            m_Logger.LogTrace($"GetNewToken - Getting endpoint info from {m_Settings.BaseSsoUrl}");
            // The endpoint must be discovered before the grant; a discovery error is thrown rather
            // than turned into a missing token, so it ends SendAsync instead of letting the
            // request through.
            var disco = await DiscoveryCache.GetAsync();
            if (disco.IsError)
            {
                m_Logger.LogError(disco.Error);
                throw new Exception(disco.Error);
            }

            // A fresh client comes from the factory on each fetch; it is not stored on the
            // handler.
            var client = m_ClientFactory.CreateClient();
            m_Logger.LogTrace($"GetNewToken - Getting token from {disco.TokenEndpoint}");
            var tokenResponse = await client.RequestPasswordTokenAsync(new PasswordTokenRequest
            {
                Address = disco.TokenEndpoint,
                ClientId = m_Settings.ClientId,
                ClientSecret = m_Settings.ClientSecret,
                Scope = m_Settings.Scopes,
                UserName = username,
                Password = password
            });

            // The response is wrapped whether or not it is an error, leaving GetPasswordToken to
            // test IsError and decide whether to cache it.
            return new AccessTokenValue(tokenResponse);
        }
        private DiscoveryCache DiscoveryCache
        {
            get
            {
                // Built on first use with the HTTPS, issuer-name and endpoint validation policy
                // from settings, then reused by every later token fetch through this handler.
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
