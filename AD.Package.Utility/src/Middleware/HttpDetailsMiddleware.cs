/*
 * Wraps the rest of the request pipeline in a logging scope that carries details of the incoming
 * request, so log entries written downstream include them. Each option flag adds one part: headers
 * with credential headers masked, the query string, or the body decoded as UTF-8. The body is read
 * up to Content-Length and the stream is rewound afterwards, so later handlers can still read it.
 */
namespace AD.Package.Utility.Middleware
{
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Options;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Claims;
    using System.Text;
    using System.Threading.Tasks;

    public class HttpDetailsMiddleware
    {
        private readonly RequestDelegate m_Next;
        private readonly HttpDetailsOptions m_Options;
        private readonly ILogger m_Logger;

        public HttpDetailsMiddleware(RequestDelegate next, IOptions<HttpDetailsOptions> options, ILogger<HttpDetailsMiddleware> logger)
        {
            m_Next = next;
            // If no options are supplied, defaults are used, so the middleware still runs without
            // configuration.
            m_Options = options?.Value ?? new HttpDetailsOptions();
            m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task Invoke(HttpContext httpContext)
        {
            Dictionary<string, Object> state = new Dictionary<string, object>();

            if (m_Options.IncludeHeaders)
            {
                state.Add("RequestHeaders", httpContext.Request.Headers.ToDictionary(h => h.Key, h => IsSensitiveHeader(h.Key) ? "***" : h.Value.ToString()));
            }

            if (m_Options.IncludeQueryString)
            {
                state.Add("QueryString", httpContext.Request.QueryString);
            }

            // Buffering makes the body stream seekable, which the rewind after reading depends on.
            httpContext.Request.EnableBuffering();
            if (m_Options.IncludeBody)
            {
                // A request with no Content-Length header reads nothing, so its body is logged as
                // an empty string.
                long contentLength = httpContext.Request.ContentLength ?? 0;
                string requestBody;
                using (MemoryStream body = new MemoryStream())
                {
                    byte[] buffer = new byte[4096];
                    long total = 0;
                    while (total < contentLength)
                    {
                        // Each read is capped by the buffer size and the bytes left; for example,
                        // a 10000-byte body is read as 4096, 4096, then 1808.
                        int toRead = (int)Math.Min(buffer.Length, contentLength - total);
                        int read = await httpContext.Request.Body.ReadAsync(buffer, 0, toRead);
                        if (read <= 0)
                        {
                            break;
                        }
                        body.Write(buffer, 0, read);
                        total += read;
                    }
                    // GetBuffer can be longer than the data written, so only Length bytes are
                    // decoded.
                    requestBody = Encoding.UTF8.GetString(body.GetBuffer(), 0, (int)body.Length);
                }
                httpContext.Request.Body.Seek(0, SeekOrigin.Begin);

                state.Add("RequestBody", requestBody);
            }

            // The scope stays open until downstream handlers finish, so their log entries include
            // the state.
            using (m_Logger.BeginScope(state))
            {
                await m_Next(httpContext);
            }
        }

        /// <summary>
        /// Names are compared ignoring case, as HTTP header names are case-insensitive.
        /// </summary>
        private static bool IsSensitiveHeader(string name)
        {
            return string.Equals(name, "Authorization", StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, "Proxy-Authorization", StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, "Cookie", StringComparison.OrdinalIgnoreCase);
        }
    }
}
