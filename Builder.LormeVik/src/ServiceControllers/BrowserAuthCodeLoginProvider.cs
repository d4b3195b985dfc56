namespace Builder.LormeVik.ServiceControllers;

using AD.Package.Utility.Microservice;
using IdentityModel.Client;
using System;
using System.Diagnostics;
using System.Net;
using System.Text;

/// <summary>
/// Signs the user in with the browser: opens the authorize endpoint in the default browser (or in
/// the program the BROWSER environment variable names) and takes the code from the redirect to
/// CallbackUrl, which an HttpListener on that address receives.
/// </summary>
public class BrowserAuthCodeLoginProvider : IAuthCodeLoginProvider {
    public string GetAccessCode(string authorizeEndpoint, string clientId, string clientSecret, string callbackUrl, string scopes, string codeChallenge, string callbackToken) {
        string url = new RequestUrl(authorizeEndpoint).CreateAuthorizeUrl(clientId, "code", scopes, callbackUrl, callbackToken,
            codeChallenge: codeChallenge, codeChallengeMethod: "S256");
        using (HttpListener listener = new HttpListener()) {
            // Listening starts before the browser opens, so the redirect cannot come too early.
            listener.Prefixes.Add(new Uri(callbackUrl).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            string browser = Environment.GetEnvironmentVariable("BROWSER");
            using (Process.Start(string.IsNullOrEmpty(browser) ? new ProcessStartInfo(url) { UseShellExecute = true }
                                                               : new ProcessStartInfo(browser, "\"" + url + "\"") { UseShellExecute = false })) {
            }
            var contextTask = listener.GetContextAsync();
            if (!contextTask.Wait(TimeSpan.FromMinutes(5))) {
                throw new TimeoutException("No sign-in reached " + callbackUrl);
            }
            HttpListenerContext context = contextTask.Result;
            string code = context.Request.QueryString["code"];
            bool signedIn = code != null && context.Request.QueryString["state"] == callbackToken;
            byte[] page = Encoding.UTF8.GetBytes(signedIn ? "Signed in. You can close this window." : "Sign-in failed.");
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(page, 0, page.Length);
            context.Response.Close();
            if (!signedIn) {
                throw new InvalidOperationException("Sign-in failed: " + (context.Request.QueryString["error"] ?? "the state does not match"));
            }
            return code;
        }
    }
}
