/*
 * Immutable username and password pair, fixed at construction because both properties are
 * get-only.
 */
namespace AD.Package.Utility.Microservice
{
    public class CredentialsModel
    {
        public string Username { get; }
        public string Password { get; }
        public CredentialsModel(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }
}
