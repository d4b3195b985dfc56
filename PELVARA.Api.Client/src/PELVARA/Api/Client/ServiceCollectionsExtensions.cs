/*
 * Registers a typed IApiService client and its outbound pipeline in the container. Both methods
 * bind ApiSettings from a configuration section and add a singleton token cache and a transient
 * authenticating handler. They then build the same pipeline: the handler, a single retry on
 * transient HTTP errors, and a fallback that turns connection failures into a 500 response with a
 * JSON error body. They differ only in the handler: AddApiServices takes any DelegatingHandler,
 * while AddApiTokenServices uses TokenManagedDelegatingHandler closed over a TokenManager type.
 */
using AD.Package.Utility.Microservice;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Polly;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using PELVARA.Api.Client.Models;

namespace PELVARA.Api.Client
{
    public static class ServiceCollectionsExtensions
    {
        public static IServiceCollection AddApiServices<THandler>(this IServiceCollection services, IConfiguration configuration, AD.Package.Utility.Middleware.CorrelationIdOptions correlationIdOptions, string configurationName = "ApiSettings") where THandler : DelegatingHandler
        {
            // Binding runs when IOptions<ApiSettings> is first read, from the section named by
            // configurationName, which is "ApiSettings" unless another name is given.
            services.Configure<ApiSettings>(c => configuration.GetSection(configurationName).Bind(c));

            services.AddSingleton<AccessTokensCacheManager>();
            services.AddTransient<THandler>();

            // Handles only HttpRequestException. Instead of the exception reaching the caller, it
            // returns a 500 whose body is a serialized ClientErrorResponse with a fixed message.
            var fallback = Policy<HttpResponseMessage>.Handle<HttpRequestException>()
                                                    .FallbackAsync((a) =>
                                                    {
                                                        return Task.FromResult(new HttpResponseMessage(HttpStatusCode.InternalServerError)
                                                        {
                                                            Content = new StringContent(JsonConvert.SerializeObject(ClientErrorResponse.NewInternalServerErrorResponse("Partsmith Api is down or unavailable")))
                                                        });
                                                    });

            services.AddHttpClient<IApiService, ApiService>((serviceProvider, client) =>
            {
                // Runs each time the factory creates this client, so the header holds the
                // correlation id current at that moment, or a fresh GUID when the context has
                // none.
                client.DefaultRequestHeaders.Add(correlationIdOptions.HeaderKey, AD.Package.Utility.Middleware.CorrelationIdContext.GetCorrelationId() ?? Guid.NewGuid().ToString());
            })
            .AddHttpMessageHandler<THandler>()
            .AddTransientHttpErrorPolicy(p =>
            {
                // Retries once after 500 ms, so a request is sent at most twice. Handlers added
                // earlier sit outside later ones, which makes the fallback innermost. A connection
                // failure becomes a 500 there, and the retry treats that 500 as transient and
                // sends again. If the second send also fails, the caller receives the fallback's
                // 500.
                return p.WaitAndRetryAsync(1, _ => TimeSpan.FromMilliseconds(500));
            })
            .AddPolicyHandler(fallback);

            return services;
        }

        /// <summary>
        /// Same registration as AddApiServices, except that TManager is registered transient and
        /// the pipeline's handler is TokenManagedDelegatingHandler&lt;TManager&gt;, also transient.
        /// </summary>
        public static IServiceCollection AddApiTokenServices<TManager>(this IServiceCollection services, IConfiguration configuration, AD.Package.Utility.Middleware.CorrelationIdOptions correlationIdOptions, string configurationName = "ApiSettings") where TManager : TokenManager
        {
            services.Configure<ApiSettings>(c => configuration.GetSection(configurationName).Bind(c));

            services.AddSingleton<AccessTokensCacheManager>();
            services.AddTransient<TManager>();
            services.AddTransient<TokenManagedDelegatingHandler<TManager>>();

            var fallback = Policy<HttpResponseMessage>.Handle<HttpRequestException>()
                                                    .FallbackAsync((a) =>
                                                    {
                                                        return Task.FromResult(new HttpResponseMessage(HttpStatusCode.InternalServerError)
                                                        {
                                                            Content = new StringContent(JsonConvert.SerializeObject(ClientErrorResponse.NewInternalServerErrorResponse("Partsmith Api is down or unavailable")))
                                                        });
                                                    });

            services.AddHttpClient<IApiService, ApiService>((serviceProvider, client) =>
            {
                client.DefaultRequestHeaders.Add(correlationIdOptions.HeaderKey, AD.Package.Utility.Middleware.CorrelationIdContext.GetCorrelationId() ?? Guid.NewGuid().ToString());
            })
            .AddHttpMessageHandler<TokenManagedDelegatingHandler<TManager>>()
            .AddTransientHttpErrorPolicy(p =>
            {
                return p.WaitAndRetryAsync(1, _ => TimeSpan.FromMilliseconds(500));
            })
            .AddPolicyHandler(fallback);

            return services;
        }
    }
}
