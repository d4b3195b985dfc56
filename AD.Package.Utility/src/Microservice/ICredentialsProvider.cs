namespace AD.Package.Utility.Microservice;

/// <summary>
/// Supplies the user name and password for the password grant, asked each time a new token is needed.
/// </summary>
public interface ICredentialsProvider
{
    CredentialsModel GetCredentials();
}
