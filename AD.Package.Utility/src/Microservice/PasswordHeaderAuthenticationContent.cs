using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace AD.Package.Utility.Microservice;

/// <summary>
/// The user name and password that a caller sends in the AuthContent header. The header holds
/// them as JSON protected with the current user's data protection scope and then base64-encoded,
/// so only the same user on the same machine can read them back.
/// </summary>
public class PasswordHeaderAuthenticationContent
{
    public string UserName { get; set; }
    public string Password { get; set; }

    public static PasswordHeaderAuthenticationContent DecryptContent(string content)
    {
        var json = ProtectedData.Unprotect(Convert.FromBase64String(content), null, DataProtectionScope.CurrentUser);
        return JsonConvert.DeserializeObject<PasswordHeaderAuthenticationContent>(Encoding.UTF8.GetString(json));
    }
}
