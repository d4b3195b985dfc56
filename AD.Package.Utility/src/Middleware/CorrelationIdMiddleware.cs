/*
 * Middleware that reads the correlation id from a configured request header, or makes a new GUID,
 * and stores it in CorrelationIdContext. It then runs the rest of the pipeline inside a logging
 * scope that carries the id. AddCorrelationId binds the options and UseCorrelationId inserts the
 * middleware.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace AD.Package.Utility.Middleware;

public class CorrelationIdMiddleware
{
    private readonly RequestDelegate m_Next;
    private readonly CorrelationIdOptions m_Options;
    private readonly ILogger m_Logger;

    public CorrelationIdMiddleware(
        RequestDelegate next,
        IOptions<CorrelationIdOptions> options,
        ILogger<CorrelationIdMiddleware> logger)
    {
        m_Next = next;
        m_Options = options?.Value ?? new CorrelationIdOptions();
        m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public async Task Invoke(HttpContext context)
    {
        context.Request.Headers.TryGetValue(m_Options.HeaderKey, out var correlationId);
        // An absent header leaves an empty StringValues, so FirstOrDefault gives null and a GUID
        // is generated. When the header has several values, only the first is used.
        var id = correlationId.FirstOrDefault();
        if (string.IsNullOrEmpty(id)) id = Guid.NewGuid().ToString();

        // If this middleware appears twice in one pipeline, this call throws for the second
        // instance because the id is already set.
        CorrelationIdContext.SetCorrelationId(id);

        using (m_Logger.BeginScope(new Dictionary<string, object>()
               { { m_Options.PropertyKey, id } }))
        {
            await m_Next(context);
        }
    }
}

public static partial class ExtensionMethods
{
    public static IApplicationBuilder UseCorrelationId(this IApplicationBuilder app)
    {
        return app.UseMiddleware<CorrelationIdMiddleware>();
    }

    public static IServiceCollection AddCorrelationId(
        this IServiceCollection services,
        IConfiguration configuration,
        string configurationName = "CorrelationIdSettings")
    {
        // Binding runs when the options are resolved. Keys missing from the section keep the
        // CorrelationIdOptions defaults.
        services.Configure<CorrelationIdOptions>(c => configuration.GetSection(configurationName).Bind(c));
        return services;
    }
}
