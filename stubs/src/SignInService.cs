// Stub (not part of the program): a plain stand-in for the sign-in service, on the same server:
// the OpenID discovery document, an empty key set, an authorize endpoint that signs the stand-in
// user in at once and redirects to the client's callback with a code and the state, and a token
// endpoint for the authorization_code (with PKCE), refresh_token, client_credentials and password
// grants, for the one configured client. Codes and refresh tokens are random strings kept in
// memory; an access token carries its user and expiry, signed with the client secret, so one that
// a client saved still holds after the server restarts.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Stubs.PartLibrary
{
    public class SignInService
    {
        private class Grant
        {
            public string Subject;
            public string Scope;
            public string RedirectUri;
            public string CodeChallenge;
            public string CodeChallengeMethod;
            public DateTime ExpiresAt;
        }

        private readonly StubSettings m_Settings;
        private readonly ConcurrentDictionary<string, Grant> m_Codes = new ConcurrentDictionary<string, Grant>();
        private readonly ConcurrentDictionary<string, Grant> m_RefreshTokens = new ConcurrentDictionary<string, Grant>();

        public SignInService(StubServer server, StubSettings settings)
        {
            m_Settings = settings;
            server.Map("GET", "/.well-known/openid-configuration", _ => Discovery(), false);
            server.Map("GET", "/.well-known/openid-configuration/jwks", _ => Reply.Json(new { keys = new object[0] }), false);
            server.Map("GET", "/connect/authorize", Authorize, false);
            server.Map("POST", "/connect/token", Token, false);
        }

        public bool IsIssuedAccessToken(string token) => SubjectOf(token) != null;

        /// <summary>
        /// The user (or client) that an unexpired access token was given to; null for any other token.
        /// </summary>
        public string SubjectOf(string token)
        {
            var dot = token?.IndexOf('.') ?? -1;
            if (dot < 0 || Sign(token.Substring(0, dot)) != token.Substring(dot + 1))
            {
                return null;
            }

            var payload = Encoding.UTF8.GetString(Convert.FromBase64String(token.Substring(0, dot))).Split('\n');
            return new DateTime(long.Parse(payload[1]), DateTimeKind.Utc) > DateTime.UtcNow ? payload[0] : null;
        }

        private string Sign(string payload)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(m_Settings.ClientSecret)))
            {
                return Base64Url(hmac.ComputeHash(Encoding.UTF8.GetBytes(payload)));
            }
        }

        private Reply Discovery()
        {
            var issuer = m_Settings.BaseUrl;
            return Reply.Json(new
            {
                issuer,
                authorization_endpoint = issuer + "/connect/authorize",
                token_endpoint = issuer + "/connect/token",
                jwks_uri = issuer + "/.well-known/openid-configuration/jwks",
                response_types_supported = new[] { "code" },
                grant_types_supported = new[] { "authorization_code", "refresh_token", "client_credentials", "password" },
                code_challenge_methods_supported = new[] { "S256", "plain" },
                scopes_supported = (m_Settings.Scopes ?? "").Split(' ')
            });
        }

        private Reply Authorize(HttpListenerRequest request)
        {
            var query = request.QueryString;
            if (query["client_id"] != m_Settings.ClientId || query["redirect_uri"] != m_Settings.CallbackUrl)
            {
                return Reply.Json(new { error = "invalid_client" }, 400);
            }

            var redirect = query["redirect_uri"] + (query["redirect_uri"].Contains("?") ? "&" : "?");
            if (query["response_type"] != "code" || string.IsNullOrEmpty(query["code_challenge"]))
            {
                return Reply.Redirect(redirect + "error=invalid_request&state=" + Uri.EscapeDataString(query["state"] ?? ""));
            }

            var code = NewToken();
            m_Codes[code] = new Grant
            {
                Subject = m_Settings.Users.Keys.FirstOrDefault() ?? m_Settings.ClientId,
                Scope = query["scope"],
                RedirectUri = query["redirect_uri"],
                CodeChallenge = query["code_challenge"],
                CodeChallengeMethod = query["code_challenge_method"] ?? "plain",
                ExpiresAt = DateTime.UtcNow.AddMinutes(5)
            };
            return Reply.Redirect(redirect + "code=" + Uri.EscapeDataString(code) + "&state=" + Uri.EscapeDataString(query["state"] ?? ""));
        }

        private Reply Token(HttpListenerRequest request)
        {
            var form = StubServer.ReadForm(request);
            ClientCredentials(request, form, out var clientId, out var clientSecret);
            if (clientId != m_Settings.ClientId)
            {
                return Reply.Json(new { error = "invalid_client" }, 401);
            }

            form.TryGetValue("grant_type", out var grantType);
            // The refresh token is the client's credential on refresh; every other grant needs the secret.
            if (grantType != "refresh_token" && clientSecret != m_Settings.ClientSecret)
            {
                return Reply.Json(new { error = "invalid_client" }, 401);
            }

            switch (grantType)
            {
                case "authorization_code":
                    form.TryGetValue("code", out var code);
                    form.TryGetValue("code_verifier", out var verifier);
                    form.TryGetValue("redirect_uri", out var redirectUri);
                    if (code == null || !m_Codes.TryRemove(code, out var grant) || grant.ExpiresAt < DateTime.UtcNow ||
                        grant.RedirectUri != redirectUri || verifier == null ||
                        (grant.CodeChallengeMethod == "S256" ? Sha256Url(verifier) : verifier) != grant.CodeChallenge)
                    {
                        return Reply.Json(new { error = "invalid_grant" }, 400);
                    }

                    return Issue(grant.Subject, grant.Scope, true);
                case "refresh_token":
                    form.TryGetValue("refresh_token", out var refreshToken);
                    if (refreshToken == null || !m_RefreshTokens.TryRemove(refreshToken, out var refreshed))
                    {
                        return Reply.Json(new { error = "invalid_grant" }, 400);
                    }

                    return Issue(refreshed.Subject, refreshed.Scope, true);
                case "client_credentials":
                    return Issue(clientId, form.TryGetValue("scope", out var scope) ? scope : null, false);
                case "password":
                    form.TryGetValue("username", out var user);
                    form.TryGetValue("password", out var password);
                    if (user == null || !m_Settings.Users.TryGetValue(user, out var known) || known != password)
                    {
                        return Reply.Json(new { error = "invalid_grant" }, 400);
                    }

                    return Issue(user, form.TryGetValue("scope", out var userScope) ? userScope : null, true);
                default:
                    return Reply.Json(new { error = "unsupported_grant_type" }, 400);
            }
        }

        private Reply Issue(string subject, string scope, bool withRefreshToken)
        {
            var lifetime = m_Settings.TokenLifetimeSeconds;
            var payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(subject + "\n" + DateTime.UtcNow.AddSeconds(lifetime).Ticks));
            var accessToken = payload + "." + Sign(payload);
            string refreshToken = null;
            if (withRefreshToken)
            {
                refreshToken = NewToken();
                m_RefreshTokens[refreshToken] = new Grant { Subject = subject, Scope = scope, ExpiresAt = DateTime.MaxValue };
            }

            return Reply.Json(new { access_token = accessToken, token_type = "Bearer", expires_in = lifetime, refresh_token = refreshToken, scope });
        }

        /// <summary>
        /// Client id and secret from HTTP Basic (each part form-encoded) or else from the form.
        /// </summary>
        private static void ClientCredentials(HttpListenerRequest request, System.Collections.Generic.Dictionary<string, string> form, out string clientId, out string clientSecret)
        {
            var header = request.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                var at = pair.IndexOf(':');
                clientId = WebUtility.UrlDecode(at < 0 ? pair : pair.Substring(0, at));
                clientSecret = at < 0 ? null : WebUtility.UrlDecode(pair.Substring(at + 1));
                return;
            }

            form.TryGetValue("client_id", out clientId);
            form.TryGetValue("client_secret", out clientSecret);
        }

        private static string NewToken()
        {
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            return Base64Url(bytes);
        }

        private static string Sha256Url(string text)
        {
            using (var sha = SHA256.Create())
            {
                return Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(text)));
            }
        }

        private static string Base64Url(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }
}
