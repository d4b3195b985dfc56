namespace AD.Package.Utility.Microservice;

/// <summary>
/// Lets the user sign in at the authorize endpoint and hands back the authorization code.
/// </summary>
public interface IAuthCodeLoginProvider
{
    /// <summary>
    /// Blocks until the sign-in redirects to callbackUrl and returns the code from that redirect;
    /// the redirect's state must equal callbackToken. codeChallenge is the PKCE S256 challenge.
    /// </summary>
    string GetAccessCode(string authorizeEndpoint, string clientId, string clientSecret, string callbackUrl, string scopes, string codeChallenge, string callbackToken);
}
