/*
 * Wraps one token together with its expiry time. IsTokenExpired is true when the token has no
 * access string or when the current UTC time is within 60 seconds of ExpiresAt.
 */
using System;
using IdentityModel.Client;

namespace AD.Package.Utility.Microservice;

public class AccessTokenCacheEntry
{
    private int m_SecondsBuffer = 0;

    public AccessTokenCacheEntry(TokenResponse token)
    {
        Token = new AccessTokenValue(token);
        ExpiresAt = Token.ExpiresAt;
        m_SecondsBuffer = 60;
    }

    public AccessTokenCacheEntry(AccessTokenValue token)
    {
        Token = new AccessTokenValue(token);
        ExpiresAt = token.ExpiresAt;
        m_SecondsBuffer = 60;
    }

    public AccessTokenValue Token { get; }
    public DateTime ExpiresAt { get; private set; }

    public bool IsTokenExpired
    {
        get
        {
            // Example: ExpiresAt is 10:00:00 and now is 09:59:30; adding 60 seconds gives
            // 10:00:30, which is later, so the token counts as expired.
            if (string.IsNullOrEmpty(Token.AccessToken) || DateTime.UtcNow.AddSeconds(m_SecondsBuffer) > ExpiresAt)
            {
                return true;
            }

            return false;
        }
    }
}
