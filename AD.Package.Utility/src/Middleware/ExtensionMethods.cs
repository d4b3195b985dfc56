/*
 * Registration pair for HttpDetailsMiddleware. AddHttpDetails binds HttpDetailsOptions from the
 * named section, by default HttpDetailsSettings, and UseHttpDetails inserts the middleware at its
 * point in the pipeline.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace AD.Package.Utility.Middleware;

public static partial class ExtensionMethods
{
    public static IApplicationBuilder UseHttpDetails(this IApplicationBuilder app)
    {
        return app.UseMiddleware<HttpDetailsMiddleware>();
    }

    public static IServiceCollection AddHttpDetails(
        this IServiceCollection services,
        IConfiguration configuration,
        string configurationName = "HttpDetailsSettings")
    {
        services.Configure<HttpDetailsOptions>(c => configuration.GetSection(configurationName).Bind(c));
        return services;
    }
}
