/*
 * Keeps one entry per client id in a thread-safe dictionary. Writers replace the whole entry,
 * GetToken hides expired or tokenless entries, and GetAccessToken returns the stored entry as it
 * is.
 */
using System.Collections.Concurrent;
using IdentityModel.Client;


namespace AD.Package.Utility.Microservice;

public class AccessTokensCacheManager
{
    private readonly ConcurrentDictionary<string, AccessTokenCacheEntry> m_Cache = new();

    public void AddOrUpdateToken(string clientId, TokenResponse accessToken)
    {
        var tokenCache = new AccessTokenCacheEntry(accessToken);
        // Removing first lets the add replace any earlier entry; a concurrent reader between the
        // two calls finds no entry for this client.
        m_Cache.TryRemove(clientId, out _);
        m_Cache.TryAdd(clientId, tokenCache);
    }

    public void AddOrUpdateToken(string clientId, AccessTokenValue accessToken)
    {
        var tokenCache = new AccessTokenCacheEntry(accessToken);
        m_Cache.TryRemove(clientId, out _);
        m_Cache.TryAdd(clientId, tokenCache);
    }

    public AccessTokenValue? GetToken(string key)
    {
        m_Cache.TryGetValue(key, out var entry);

        if (entry is null || entry.IsTokenExpired)
        {
            return null;
        }

        return entry.Token;
    }

    /// <summary>
    /// Applies no expiry check, unlike GetToken, and returns null only when the key is absent.
    /// </summary>
    public AccessTokenCacheEntry? GetAccessToken(string key)
    {
        m_Cache.TryGetValue(key, out var entry);
        return entry;
    }

    public void ClearToken(string key)
    {
        m_Cache.TryRemove(key, out _);
    }
}
