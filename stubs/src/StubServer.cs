// Stub (not part of the program): a small HTTP server standing in for the online part library
// (its API at /api/v1) and its sign-in service (OpenID discovery, authorize, token), which can't
// be had here. Bound to 127.0.0.1 on the port of stubsettings.json. Routes are kept in a table:
// Map(verb, path, handler, needsToken) adds one; API routes answer only to tokens that this
// server's SignInService issued.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs.PartLibrary
{
    /// <summary>
    /// A reply: status, content type and body bytes, plus an optional redirect target.
    /// </summary>
    public class Reply
    {
        public int Status { get; set; } = 200;
        public string ContentType { get; set; } = "application/json";
        public byte[] Body { get; set; } = new byte[0];
        public string Location { get; set; }

        public static Reply Json(object value, int status = 200) =>
            new Reply { Status = status, Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)) };

        public static Reply File(byte[] data) => new Reply { ContentType = "application/octet-stream", Body = data };

        public static Reply Redirect(string location) => new Reply { Status = 302, ContentType = "text/plain", Location = location };

        /// <summary>
        /// An API error as the client reads it: {"error_id": name, "error_message": text}.
        /// </summary>
        public static Reply Error(int status, string errorId, string message) =>
            Json(new { error_id = errorId, error_message = message }, status);
    }

    public class StubServer : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Dictionary<string, (Func<HttpListenerRequest, Reply> Handler, bool NeedsToken)> m_Routes =
            new Dictionary<string, (Func<HttpListenerRequest, Reply>, bool)>(StringComparer.OrdinalIgnoreCase);

        public StubServer(StubSettings settings)
        {
            Settings = settings;
            SignIn = new SignInService(this, settings);
            Parts = new PartFolder(settings.PartsFolder);
            Library = new LibraryState(settings, Parts);
            new PartLibraryApi(this, Parts);
            new CipApi(this, Library);
            new DataFeedExportApi(this, Library);
            new PartsUserApi(this, Library);
            new VlsApi(this, Library);
            new ProgramUpdates(this, settings);
        }

        public StubSettings Settings { get; }
        public SignInService SignIn { get; }
        public PartFolder Parts { get; }
        public LibraryState Library { get; }

        public void Map(string verb, string path, Func<HttpListenerRequest, Reply> handler, bool needsToken = true)
        {
            m_Routes[verb + " " + path.TrimEnd('/')] = (handler, needsToken);
        }

        public void Start()
        {
            m_Listener.Prefixes.Add(Settings.BaseUrl + "/");
            m_Listener.Start();
            Task.Run(Listen);
        }

        private async Task Listen()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await m_Listener.GetContextAsync();
                }
                catch (Exception) when (!m_Listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }

                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            Reply reply;
            try
            {
                var key = request.HttpMethod + " " + request.Url.AbsolutePath.TrimEnd('/');
                if (!m_Routes.TryGetValue(key, out var route))
                {
                    reply = Reply.Error(404, "NotFoundError", $"No such endpoint: {key}");
                }
                else if (route.NeedsToken && !SignIn.IsIssuedAccessToken(BearerToken(request)))
                {
                    reply = Reply.Error(401, "ApiError", "A valid access token from the sign-in service is required");
                }
                else
                {
                    reply = route.Handler(request);
                }
            }
            catch (Exception ex)
            {
                reply = Reply.Error(500, "InternalServerError", ex.Message);
            }

            try
            {
                var response = context.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                if (reply.Location != null)
                {
                    response.RedirectLocation = reply.Location;
                }

                response.ContentLength64 = reply.Body.Length;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                response.Close();
            }
            catch (Exception)
            {
                // the client went away
            }
        }

        /// <summary>
        /// The signed-in user a request comes from (the subject of its access token).
        /// </summary>
        public string User(HttpListenerRequest request) => SignIn.SubjectOf(BearerToken(request));

        private static string BearerToken(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"];
            return header != null && header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : null;
        }

        /// <summary>
        /// The request body as form fields (application/x-www-form-urlencoded).
        /// </summary>
        public static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var form = new Dictionary<string, string>();
            foreach (var pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var at = pair.IndexOf('=');
                var name = WebUtility.UrlDecode(at < 0 ? pair : pair.Substring(0, at));
                form[name] = at < 0 ? "" : WebUtility.UrlDecode(pair.Substring(at + 1));
            }

            return form;
        }

        /// <summary>
        /// The request body as JSON (null for an empty body).
        /// </summary>
        public static JToken ReadJson(HttpListenerRequest request)
        {
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                var body = reader.ReadToEnd();
                return body.Trim().Length == 0 ? null : JToken.Parse(body);
            }
        }

        /// <summary>
        /// The parts of a multipart/form-data body by field name: the file name (null for a plain
        /// field) and the bytes.
        /// </summary>
        public static Dictionary<string, (string FileName, byte[] Data)> ReadMultipart(HttpListenerRequest request)
        {
            var boundary = request.ContentType?.Split(';').Select(p => p.Trim())
                .FirstOrDefault(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))?.Substring(9).Trim('"');
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            var data = body.ToArray();
            var parts = new Dictionary<string, (string, byte[])>(StringComparer.OrdinalIgnoreCase);
            if (boundary == null)
            {
                return parts;
            }

            var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            var at = IndexOf(data, delimiter, 0);
            while (at >= 0)
            {
                var start = at + delimiter.Length + 2; // past the delimiter and its CRLF
                var next = IndexOf(data, delimiter, start);
                var headersEnd = next < 0 ? -1 : IndexOf(data, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (headersEnd < 0 || headersEnd > next)
                {
                    break;
                }

                var headers = Encoding.UTF8.GetString(data, start, headersEnd - start);
                var content = new byte[next - 2 - (headersEnd + 4)]; // the CRLF before the next delimiter is not content
                Array.Copy(data, headersEnd + 4, content, 0, content.Length);
                var name = HeaderParameter(headers, "name");
                if (name != null)
                {
                    parts[name] = (HeaderParameter(headers, "filename"), content);
                }

                at = next;
            }

            return parts;
        }

        private static string HeaderParameter(string headers, string name)
        {
            var match = System.Text.RegularExpressions.Regex.Match(headers, "[;\\s]" + name + "=(\"([^\"]*)\"|[^;\\r\\n]*)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return match.Success ? (match.Groups[2].Success ? match.Groups[2].Value : match.Groups[1].Value.Trim()) : null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (var i = Math.Max(from, 0); i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }

                if (j == pattern.Length)
                {
                    return i;
                }
            }

            return -1;
        }

        public void Dispose()
        {
            if (m_Listener.IsListening)
            {
                m_Listener.Stop();
            }

            m_Listener.Close();
        }
    }
}
