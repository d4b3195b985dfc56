/*
 * Obtains and caches access tokens for the settings cache key through an authorization-code login
 * with a verifier and hashed challenge, trying a refresh-token exchange first whenever an expired
 * entry exists. GetToken reads the shared AccessTokensCacheManager. On a miss or expiry it takes a
 * single-slot semaphore, rechecks the cache, calls GetNewToken, writes the response back and reads
 * it again. GetNewToken resolves endpoints through a lazily created DiscoveryCache, tries the
 * refresh token, and otherwise asks IAuthCodeLoginProvider for a code that it exchanges at the
 * token endpoint. CheckToken, SetToken and ClearToken act on the same cache key, so they see the
 * entry GetToken maintains.
 */
using IdentityModel.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AD.Package.Utility.Microservice
{
    public class AuthCodeAuthenticationTokenManager : TokenManager
    {
        /// <summary>
        /// All reads and writes in this class go through the key from m_Settings.GetCacheKey.
        /// </summary>
        private readonly AccessTokensCacheManager m_AccessTokensCacheManager;
        private readonly IAuthCodeLoginProvider m_AuthCodeLoginProvider;
        private readonly BaseApiSettings m_Settings;
        private readonly IHttpClientFactory m_ClientFactory;
        private readonly ILogger m_Logger;
        private DiscoveryCache m_DiscoveryCache;
        /// <summary>
        /// Initial and maximum count of 1 lets only one caller at a time run the fetch in GetToken,
        /// so concurrent callers that all find an expired token do not each start a login.
        /// </summary>
        private readonly SemaphoreSlim m_TokenFetchLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Each dependency is checked for null here, so a missing registration fails at
        /// construction rather than on the first token request; settings are taken from
        /// IOptions.Value once and kept.
        /// </summary>
        public AuthCodeAuthenticationTokenManager(IHttpClientFactory clientFactory, IAuthCodeLoginProvider authCodeLoginProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<BaseApiSettings> settings, ILogger<AuthCodeAuthenticationTokenManager> logger)
        {
            m_ClientFactory = clientFactory ?? throw new ArgumentNullException(nameof(clientFactory));
            m_AuthCodeLoginProvider = authCodeLoginProvider ?? throw new ArgumentNullException(nameof(authCodeLoginProvider));
            m_AccessTokensCacheManager = accessTokensCacheManager ?? throw new ArgumentNullException(nameof(accessTokensCacheManager));
            m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
            m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
        /// <summary>
        /// True only when the cache holds an entry for the key and that entry is not expired; no
        /// server call is made.
        /// </summary>
        public override bool CheckToken()
        {
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
                return false;
            return true;
        }
        /// <summary>
        /// Stores a raw token response, then reads it back so the caller gets null when the stored
        /// entry is missing or already reported expired, instead of a token that cannot be used.
        /// </summary>
        private AccessTokenValue SetToken(TokenResponse accessToken)
        {
            m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, accessToken);
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
                return null;
            return new AccessTokenValue(currentAccessToken.Token);
        }
        /// <summary>
        /// Same store-then-read-back pattern for an AccessTokenValue: the result is null unless the
        /// cache holds a live entry after the update.
        /// </summary>
        public override AccessTokenValue SetToken(AccessTokenValue accessToken)
        {
            m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, accessToken);
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
                return null;
            return new AccessTokenValue(currentAccessToken.Token);
        }
        /// <summary>
        /// Removing the entry means the next GetToken passes null to GetNewToken, which then skips
        /// the refresh attempt and goes straight to login.
        /// </summary>
        public override void ClearToken()
        {
            m_AccessTokensCacheManager.ClearToken(m_Settings.GetCacheKey);
        }
        /// <summary>
        /// The fast path returns a live cached token without touching the semaphore; only a missing
        /// or expired entry enters it.
        /// </summary>
        public override async Task<AccessTokenValue> GetToken()
        {
            AccessTokenCacheEntry currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
            if (currentAccessToken == null || currentAccessToken.IsTokenExpired)
            {
                // The wait sits outside the try so that Release in finally only runs after the
                // semaphore was actually acquired.
                await m_TokenFetchLock.WaitAsync();
                try
                {
                    // another caller may have stored a valid token while this one waited
                    currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);
                    if (currentAccessToken != null && !currentAccessToken.IsTokenExpired)
                        return new AccessTokenValue(currentAccessToken.Token);

                    // we need to refetch a token ourselves
                    TokenResponse accessToken = await GetNewToken(currentAccessToken);
                    m_AccessTokensCacheManager.AddOrUpdateToken(m_Settings.GetCacheKey, accessToken);

                    // fetch token from cache again so we get the refreshed credentials
                    currentAccessToken = m_AccessTokensCacheManager.GetAccessToken(m_Settings.GetCacheKey);

                    return new AccessTokenValue(currentAccessToken.Token);
                }
                finally
                {
                    // Released in finally so a failed discovery, refresh or login does not leave
                    // later callers blocked on the semaphore.
                    m_TokenFetchLock.Release();
                }
            }
            else
            {
                return new AccessTokenValue(currentAccessToken.Token);
            }
        }
        /// <summary>
        /// Returns the refresh result when an entry was passed in and the refresh succeeds;
        /// otherwise runs the full authorization-code exchange. A failed refresh is only logged,
        /// while discovery or code-exchange failures throw.
        /// </summary>
        private async Task<TokenResponse> GetNewToken(AccessTokenCacheEntry currentAccessToken)
        {
            m_Logger.LogTrace($"GetNewToken - Getting endpoint info from {m_Settings.BaseSsoUrl}");
            // Endpoint lookup comes before any token request; a discovery error is logged and
            // thrown, so neither refresh nor login is attempted.
            var disco = await DiscoveryCache.GetAsync();
            if (disco.IsError)
            {
                m_Logger.LogError(disco.Error);
                throw new Exception(disco.Error);
            }

            TokenResponse tokenResponse = null;
            var client = m_ClientFactory.CreateClient();
            // A null entry, on first use or after ClearToken, has no refresh token to send, so
            // control goes directly to the authorization-code flow.
            if (currentAccessToken != null)
            {
                m_Logger.LogTrace($"GetNewToken - Refreshing token {m_Settings.BaseSsoUrl}");
                // we had access and refresh token so try to just refresh current access token
                var tr = await client.RequestRefreshTokenAsync(new RefreshTokenRequest
                {
                    ClientId = m_Settings.ClientId,
                    Address = disco.TokenEndpoint,
                    RefreshToken = currentAccessToken.Token.RefreshToken,
                });
                m_Logger.LogTrace($"GetNewToken - Refreshing token response: {tr.HttpStatusCode}");

                // A refresh error leaves tokenResponse null, which sends control into the login
                // below instead of failing the call.
                if (tr.IsError)
                {
                    m_Logger.LogError(tr.Error);
                }
                else
                {
                    tokenResponse = tr;
                }
            }

            if (tokenResponse == null)
            {
                // go through authorization code flow

                string codeVerifier = GenerateRandomToken();
                string callbackToken = GenerateRandomToken();
                // The verifier stays local and only its hash goes to the login provider; the same
                // verifier is sent with the code exchange below so the token endpoint can match
                // the two.
                string codeChallenge = GenerateCodeChallenge(codeVerifier);

                try
                {
                    m_Logger.LogTrace($"GetNewToken - Getting access code from {disco.AuthorizeEndpoint}");
                    // Runs synchronously inside this async method; the returned code is exchanged
                    // at once, with the same callback URL sent as RedirectUri.
                    string code = m_AuthCodeLoginProvider.GetAccessCode(
                        disco.AuthorizeEndpoint,
                        m_Settings.ClientId, m_Settings.ClientSecret, m_Settings.CallbackUrl, m_Settings.Scopes, codeChallenge, callbackToken);

                    m_Logger.LogTrace($"GetNewToken - Exchanging access code for tken {disco.TokenEndpoint}");
                    var tr = await client.RequestAuthorizationCodeTokenAsync(new AuthorizationCodeTokenRequest
                    {
                        Address = disco.TokenEndpoint,
                        ClientId = m_Settings.ClientId,
                        ClientSecret = m_Settings.ClientSecret,
                        Code = code,
                        CodeVerifier = codeVerifier,
                        RedirectUri = m_Settings.CallbackUrl
                    });
                    m_Logger.LogTrace($"GetNewToken - Got access token response: {tr.HttpStatusCode}");
                    // An error response is logged and thrown here, then logged again by the catch
                    // below before it is rethrown.
                    if (tr.IsError)
                    {
                        m_Logger.LogError(tr.Error);
                        throw new Exception(tr.Error);
                    }
                    else
                    {

                        tokenResponse = tr;
                    }
                }
                catch (Exception ex)
                {
                    m_Logger.LogError(ex.Message, ex);
                    // A bare throw keeps the original exception and its stack trace for the
                    // caller.
                    throw;
                }
            }

            return tokenResponse;
        }
        /// <summary>
        /// Created on first access from the SSO base URL and the three policy flags in settings,
        /// then reused so later fetches go through the same discovery cache.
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
        /// <summary>
        /// Turns 32 random bytes into base64url text. Standard base64 of 32 bytes is 44 characters
        /// ending in one '=', which is trimmed to leave 43, and '+' and '/' become '-' and '_' so
        /// the value is URL-safe.
        /// </summary>
        private static string GenerateRandomToken()
        {
            var rng = RandomNumberGenerator.Create();
            var bytes = new byte[32];
            rng.GetBytes(bytes);
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
        /// <summary>
        /// Hashes the UTF-8 verifier with SHA-256 and encodes the 32-byte digest in the same
        /// base64url form, so the challenge is also 43 characters.
        /// </summary>
        private static string GenerateCodeChallenge(string codeVerifier)
        {
            using (var sha256 = SHA256.Create())
            {
                return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(codeVerifier))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }
    }
}
