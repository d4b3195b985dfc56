using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using AD.Package.Utility.Middleware;
using AD.Package.Utility.Results;
using AD.Package.Utility.Service.MeasurementProtocol;
using AD.Package.Utility.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Xunit;

// 006's server-side parts (in ASP.NET Core's TestServer) and its measurement-protocol poster.
public class ServerSideTests
{
    [Fact]
    public async Task Middlewares_CorrelationId_HttpDetails_Exception()
    {
        string seenId = null, seenBody = null;
        var host = new WebHostBuilder().Configure(app => app.UseExceptionHandlingMiddleware().UseCorrelationId().UseHttpDetails()
            .Run(async context =>
            {
                if (context.Request.Path == "/fail") throw new InvalidOperationException("boom");
                seenId = CorrelationIdContext.GetCorrelationId();
                seenBody = await new StreamReader(context.Request.Body).ReadToEndAsync();
            }));
        using (var server = new TestServer(host))
        {
            var client = server.CreateClient();
            var request = new HttpRequestMessage(HttpMethod.Post, "/ok") { Content = new StringContent("payload") };
            request.Headers.Add("x-correlation-id", "abc");
            Assert.Equal(HttpStatusCode.OK, (await client.SendAsync(request)).StatusCode);
            Assert.Equal("abc", seenId);
            Assert.Equal("payload", seenBody); // read by HttpDetails, then rewound for the next

            await client.PostAsync("/ok", new StringContent(""));
            Assert.True(Guid.TryParse(seenId, out _)); // none sent: a new id

            var failed = await client.GetAsync("/fail");
            Assert.Equal(HttpStatusCode.InternalServerError, failed.StatusCode);
            var error = JObject.Parse(await failed.Content.ReadAsStringAsync());
            Assert.Equal("An unexpected error occurred.", (string)error["error_message"]);
            Assert.Equal((int)ErrorType.Failure, (int)error["error_id"]);
        }
    }

    [Fact]
    public void BaseController_TurnsResultIntoActionResult()
    {
        var controller = new PartsController();
        Assert.Equal(7, ((OkObjectResult)controller.Get(7)).Value);
        var expected = new Dictionary<Error, int>
        {
            [Error.NotFound("c", "d")] = 404, [Error.Validation("c", "d")] = 400, [Error.Conflict("c", "d")] = 409,
            [Error.AccessNotAuthorized("c", "d")] = 401, [Error.AccessForbidden("c", "d")] = 403,
            [Error.Timeout("c", "d")] = 408, [Error.TooManyRequests("c", "d")] = 429, [Error.Failure("c", "d")] = 400,
        };
        foreach (var pair in expected)
        {
            var result = (ObjectResult)controller.Get(pair.Key);
            Assert.Equal(pair.Value, result.StatusCode);
            Assert.Same(pair.Key, result.Value);
        }
    }

    class PartsController : BaseController
    {
        public IActionResult Get(Result<int> result) => result.Match<IActionResult, int>(data => Ok(data), HandleError);
    }

    [Fact]
    public async Task MeasurementProtocol_PostsFormToTarget()
    {
        var target = $"http://127.0.0.1:{StubServerFixture.FreePort()}/collect/";
        var listener = new HttpListener();
        listener.Prefixes.Add(target);
        listener.Start();
        var received = Task.Run(async () =>
        {
            var context = await listener.GetContextAsync();
            var body = new StreamReader(context.Request.InputStream).ReadToEnd();
            var reply = Encoding.UTF8.GetBytes("accepted");
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
            return body;
        });
        var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["MeasurementProtocolSettings:TargetUrl"] = target, ["MeasurementProtocolSettings:TagManagerID"] = "T-1",
            ["MeasurementProtocolSettings:Version"] = "1", ["MeasurementProtocolSettings:AppType"] = "desktop",
        }).Build();
        var service = new ServiceCollection().AddLogging().AddMeasurementProtocolServices(config).BuildServiceProvider()
            .GetRequiredService<IMeasurementProtocolService>();

        Assert.Equal("accepted", await service.PostAsync(new Dictionary<string, string> { ["t"] = "event" }));
        Assert.Equal("t=event&v=1&tid=T-1&cd2=desktop", await received);
        listener.Close();
    }
}
