/*
 * Outgoing HttpClient handler that asks the injected token manager for a token on every send. It
 * sets the Authorization header from that token and then passes the request on to the next handler
 * in the pipeline.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace AD.Package.Utility.Microservice;

public class AuthCodeAuthenticationDelegatingHandler : DelegatingHandler
{
    private AuthCodeAuthenticationTokenManager m_AuthCodeAuthenticationTokenManager;
    private ILogger<AuthCodeAuthenticationDelegatingHandler> m_Logger;

    public AuthCodeAuthenticationDelegatingHandler(AuthCodeAuthenticationTokenManager authCodeAuthenticationTokenManager,
        ILogger<AuthCodeAuthenticationDelegatingHandler> logger)
    {
        m_AuthCodeAuthenticationTokenManager = authCodeAuthenticationTokenManager ??
                                               throw new ArgumentNullException(nameof(authCodeAuthenticationTokenManager));
        m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        var accessToken = await m_AuthCodeAuthenticationTokenManager.GetToken();
        // TokenType becomes the header scheme and AccessToken the parameter, as in "Bearer abc".
        // Any Authorization header already on the request is replaced.
        request.Headers.Authorization = new AuthenticationHeaderValue(accessToken.TokenType, accessToken.AccessToken);
        return await base.SendAsync(request, cancellationToken);
    }
}
