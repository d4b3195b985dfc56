using System.Threading.Tasks;

namespace AD.Package.Utility.Microservice;

/// <summary>
/// Base of the token managers: each keeps one token in the shared cache under its settings' cache
/// key and fetches a new one in its own grant when that token is missing or expired.
/// </summary>
public abstract class TokenManager
{
    /// <summary>
    /// True only when an unexpired token is cached.
    /// </summary>
    public abstract bool CheckToken();

    /// <summary>
    /// Stores a token obtained elsewhere (e.g. a saved one); null when it is already expired.
    /// </summary>
    public abstract AccessTokenValue SetToken(AccessTokenValue accessToken);

    public abstract void ClearToken();

    /// <summary>
    /// The cached token while it is unexpired, otherwise a new one from the sign-in service.
    /// </summary>
    public abstract Task<AccessTokenValue> GetToken();
}
