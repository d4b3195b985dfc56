/*
 * Catches any exception thrown further down the pipeline, logs it and answers with status 500 and
 * a JSON body built from a generic Failure Error. It covers only middleware and endpoints
 * registered after UseExceptionHandlingMiddleware, so it belongs near the start of the pipeline.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using AD.Package.Utility.Results;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace AD.Package.Utility.Results;

public class ExceptionHandlingMiddleware
{
    private readonly RequestDelegate m_RequestDelegate;
    private readonly ILogger m_Logger;

    public ExceptionHandlingMiddleware(RequestDelegate next, ILogger<ExceptionHandlingMiddleware> logger)
    {
        m_RequestDelegate = next;
        m_Logger = logger;
    }

    public async Task Invoke(HttpContext httpContext)
    {
        try
        {
            await m_RequestDelegate(httpContext);
        }
        catch (Exception ex)
        {
            // If the response has already started, ASP.NET Core rejects the status and header
            // changes made in HandleExceptionAsync, and that exception escapes this catch.
            await HandleExceptionAsync(httpContext, ex);
        }
    }

    private Task HandleExceptionAsync(HttpContext httpContext, Exception exception)
    {
        m_Logger.LogError(exception, exception.Message);
        // Serialized with Newtonsoft so the Error attribute names apply; only a generic message is
        // sent to the client, the details are logged above.
        var result = JsonConvert.SerializeObject(Error.Failure("Failure", "An unexpected error occurred."));
        // The body reads {"error_code":"Failure","error_message":"An unexpected error
        // occurred.","error_id":n}, where n is the number of ErrorType.Failure.
        httpContext.Response.ContentType = "application/json";
        httpContext.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
        return httpContext.Response.WriteAsync(result);
    }
}

public static class ExceptionHandlingMiddlewareExtensions
{
    public static IApplicationBuilder UseExceptionHandlingMiddleware(this IApplicationBuilder builder)
    {
        return builder.UseMiddleware<ExceptionHandlingMiddleware>();
    }
}
