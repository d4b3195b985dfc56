using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace AD.Package.Utility.Microservice;

/// <summary>
/// Adds a header with the token from the given manager to every outgoing request; the same as
/// AuthCodeAuthenticationDelegatingHandler, for any TokenManager.
/// </summary>
public class TokenManagedDelegatingHandler<TManager> : DelegatingHandler where TManager : TokenManager
{
    private readonly TManager m_TokenManager;

    public TokenManagedDelegatingHandler(TManager tokenManager)
    {
        m_TokenManager = tokenManager ?? throw new ArgumentNullException(nameof(tokenManager));
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        var accessToken = await m_TokenManager.GetToken();
        request.Headers.Authorization = new AuthenticationHeaderValue(accessToken.TokenType, accessToken.AccessToken);
        return await base.SendAsync(request, cancellationToken);
    }
}
