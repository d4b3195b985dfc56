/*
 * Binds the shared authentication handlers and token managers from the utility package to this
 * client's ApiSettings. Each of the five classes adds no behaviour of its own. Each passes its
 * dependencies to its base constructor, with the settings typed as IOptions<ApiSettings> and a
 * logger of its own category. Having concrete types lets the container resolve them by name, for
 * example as the THandler or TManager given to the registration extensions.
 */
using AD.Package.Utility.Microservice;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Net.Http;

namespace PELVARA.Api.Client
{
    /// <summary>
    /// Forwards the factory, token cache, settings and logger unchanged. When registered through
    /// the extensions, the cache is the single AccessTokensCacheManager instance shared by the
    /// whole container.
    /// </summary>
    public class ApiAuthenticationDelegatingHandler : AuthenticationDelegatingHandler
    {
        public ApiAuthenticationDelegatingHandler(IHttpClientFactory clientFactory, AccessTokensCacheManager accessTokensCacheManager, IOptions<ApiSettings> settings, ILogger<ApiAuthenticationDelegatingHandler> logger) : base(clientFactory, accessTokensCacheManager, settings, logger)
        {
        }
    }

    public class ApiAuthCodeAuthenticationDelegatingHandler : AuthCodeAuthenticationDelegatingHandler
    {
        /// <summary>
        /// Builds its own token manager rather than taking one from the container, so each handler
        /// instance has a separate manager; the manager gets its own logger.
        /// </summary>
        public ApiAuthCodeAuthenticationDelegatingHandler(IHttpClientFactory clientFactory, IAuthCodeLoginProvider authCodeLoginProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<ApiSettings> settings, ILogger<ApiAuthCodeAuthenticationDelegatingHandler> logger, ILogger<AuthCodeAuthenticationTokenManager> tokenManagerLogger) : base(new AuthCodeAuthenticationTokenManager(clientFactory, authCodeLoginProvider, accessTokensCacheManager, settings, tokenManagerLogger), logger)
        {
        }
    }

    /// <summary>
    /// An auth-code token manager that the container can resolve on its own, for example as the
    /// TManager of AddApiTokenServices. This differs from the manager that the handler above builds
    /// inline.
    /// </summary>
    public class ApiAuthCodeAuthenticationTokenManager : AuthCodeAuthenticationTokenManager
    {
        public ApiAuthCodeAuthenticationTokenManager(IHttpClientFactory clientFactory, IAuthCodeLoginProvider authCodeLoginProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<ApiSettings> settings, ILogger<ApiAuthCodeAuthenticationTokenManager> logger) : base(clientFactory, authCodeLoginProvider, accessTokensCacheManager, settings, logger)
        {
        }
    }

    /// <summary>
    /// The password-flow counterpart: an ICredentialsProvider takes the place of the auth-code
    /// login provider, and every argument goes straight to the base.
    /// </summary>
    public class ApiPasswordAuthenticationDelegatingHandler : PasswordAuthenticationDelegatingHandler
    {
        public ApiPasswordAuthenticationDelegatingHandler(IHttpClientFactory clientFactory, ICredentialsProvider credentialsProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<ApiSettings> settings, ILogger<ApiPasswordAuthenticationDelegatingHandler> logger) : base(clientFactory, credentialsProvider, accessTokensCacheManager, settings, logger)
        {
        }
    }

    public class ApiPasswordAuthenticationTokenManager : PasswordAuthenticationTokenManager
    {
        public ApiPasswordAuthenticationTokenManager(IHttpClientFactory clientFactory, ICredentialsProvider credentialsProvider, AccessTokensCacheManager accessTokensCacheManager, IOptions<ApiSettings> settings, ILogger<ApiPasswordAuthenticationTokenManager> logger) : base(clientFactory, credentialsProvider, accessTokensCacheManager, settings, logger)
        {
        }
    }
}
