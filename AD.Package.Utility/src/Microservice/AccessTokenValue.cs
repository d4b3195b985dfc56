/*
 * Carries a token's type, its access and refresh strings, an absolute UTC expiry and an error
 * flag. It can be built empty, from parts, from an IdentityModel TokenResponse, or as a
 * field-by-field copy of another value.
 */
using System;
using IdentityModel.Client;

namespace AD.Package.Utility.Microservice;

[Serializable]
public class AccessTokenValue
{
    public AccessTokenValue()
    {
    }

    public AccessTokenValue(
        string tokenType,
        string accessToken,
        string refreshToken,
        DateTime expiresAt,
        bool isError)
    {
        TokenType = tokenType;
        AccessToken = accessToken;
        RefreshToken = refreshToken;
        ExpiresAt = expiresAt;
        IsError = isError;
    }

    public AccessTokenValue(TokenResponse request)
    {
        AccessToken = request.AccessToken;
        TokenType = request.TokenType;
        RefreshToken = request.RefreshToken;
        // ExpiresIn is a lifetime in seconds, turned here into an absolute time counted from
        // construction. A response with 3600 read at 09:00 UTC gives ExpiresAt 10:00 UTC.
        ExpiresAt = DateTime.UtcNow.AddSeconds(request.ExpiresIn);
        IsError = request.IsError;
    }

    public AccessTokenValue(AccessTokenValue request)
    {
        AccessToken = request.AccessToken;
        TokenType = request.TokenType;
        RefreshToken = request.RefreshToken;
        ExpiresAt = request.ExpiresAt;
        IsError = request.IsError;
    }

    public string TokenType { get; set; }
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public DateTime ExpiresAt { get; set; }
    public bool IsError { get; set; }
}
