/*
 * Builds one dependency-injection container when it is constructed and hands out the API service
 * and token manager from it. Configuration comes from appsettings.json, and the container
 * registers logging, a browser login provider and token services. Each instance owns its own
 * container, so services come from the same one only when they are requested through the same
 * configurator.
 */
namespace Builder.LormeVik.Config;
using AD.Package.Utility.Microservice;
using AD.Package.Utility.Middleware;
using Builder.LormeVik.ServiceControllers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PELVARA.Api.Client;

public class ULConfigurator {
    private ServiceProvider authCodeServiceProvider;

    public ULConfigurator() {
        Initialize();
    }
    private void Initialize() {
        var serviceCollection = new ServiceCollection();
        // appsettings.json is resolved against the program's base directory and must exist.
        var configuration = new ConfigurationBuilder().AddJsonFile(@"appsettings.json").Build();
        // If the section is absent, Get returns null, and that null is what gets passed on to the
        // token service registration.
        CorrelationIdOptions correlationOptions = configuration.GetSection("CorrelationIdSettings").Get<CorrelationIdOptions>();
        // The API client settings are read from the "ULApiSettings" section; sign-in goes through
        // the user's browser.
        serviceCollection.AddLogging().AddSingleton<IAuthCodeLoginProvider, BrowserAuthCodeLoginProvider>()
            .AddApiTokenServices<ApiAuthCodeAuthenticationTokenManager>(configuration, correlationOptions, "ULApiSettings");
        this.authCodeServiceProvider = serviceCollection.BuildServiceProvider();
    }
    public ServiceProvider GetAuthCodeServiceProvider() {
        return this.authCodeServiceProvider;
    }
    /// <summary>
    /// GetRequiredService throws InvalidOperationException if the service isn't registered, so no
    /// null ever comes back.
    /// </summary>
    public IApiService GetApiService() {
        return authCodeServiceProvider.GetRequiredService<IApiService>();
    }
    public TokenManager GetTokenManager() {
        // Resolved by its concrete type, not by the declared TokenManager return type.
        return authCodeServiceProvider.GetRequiredService<ApiAuthCodeAuthenticationTokenManager>();
    }
}
