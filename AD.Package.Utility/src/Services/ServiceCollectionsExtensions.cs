using AD.Package.Utility.Service.MeasurementProtocol;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace AD.Package.Utility.Services;

public static class ServiceCollectionsExtensions
{
    /// <summary>
    /// Binds the named section on each options resolution and registers the service as a typed
    /// HttpClient, so it gets the HttpClient its constructor takes.
    /// </summary>
    public static IServiceCollection AddMeasurementProtocolServices(
        this IServiceCollection services,
        IConfiguration configuration,
        string configurationName = "MeasurementProtocolSettings")
    {
        // An absent section binds nothing, leaving every setting null rather than failing at
        // startup.
        services.Configure<MeasurementProtocolSettings>(c => configuration.GetSection(configurationName).Bind(c));

        services.AddHttpClient<IMeasurementProtocolService, MeasurementProtocolService>();

        return services;
    }
}
