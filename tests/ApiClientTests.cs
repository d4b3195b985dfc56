using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AD.Package.Utility.Microservice;
using AD.Package.Utility.Middleware;
using Microsoft.Extensions.DependencyInjection;
using PELVARA.Api.Client;
using PELVARA.Api.Client.Models.Enums;
using PELVARA.Core.Models;
using Xunit;

// The API client (002) and its sign-in (006) against the stubs/ server.
public class ApiClientTests : IClassFixture<StubServerFixture>
{
    readonly StubServerFixture stub;
    public ApiClientTests(StubServerFixture stub) { this.stub = stub; }

    ServiceProvider Provider(Action<IServiceCollection> register)
    {
        var services = new ServiceCollection().AddLogging();
        register(services);
        return services.BuildServiceProvider();
    }

    [Fact]
    public async Task AuthCodeSignIn_Refresh_Clear()
    {
        var login = new RedirectLoginProvider();
        var sp = Provider(s => s.AddSingleton<IAuthCodeLoginProvider>(login)
            .AddApiTokenServices<ApiAuthCodeAuthenticationTokenManager>(stub.ClientConfiguration(), new CorrelationIdOptions()));
        var manager = sp.GetRequiredService<ApiAuthCodeAuthenticationTokenManager>();
        Assert.False(manager.CheckToken());
        Assert.True((await sp.GetRequiredService<IApiService>().Parts_GetManufacturers()).Success);
        Assert.True(manager.CheckToken());
        var first = await manager.GetToken();
        Assert.Equal(1, login.Logins);

        // an expired token is refreshed with its refresh token, without a new login
        Assert.Null(manager.SetToken(new AccessTokenValue(first.TokenType, first.AccessToken, first.RefreshToken, DateTime.UtcNow.AddMinutes(-1), false)));
        var refreshed = await manager.GetToken();
        Assert.NotEqual(first.AccessToken, refreshed.AccessToken);
        Assert.Equal(1, login.Logins);
        Assert.True(stub.Server.SignIn.IsIssuedAccessToken(refreshed.AccessToken));

        manager.ClearToken();
        Assert.False(manager.CheckToken());
    }

    [Fact]
    public async Task PasswordAndClientCredentials_ManagersAndHandlers()
    {
        var config = stub.ClientConfiguration();
        var corr = new CorrelationIdOptions();
        var user = stub.Settings.Users.First();
        var good = new Credentials(user.Key, user.Value);
        var handlers = new Action<IServiceCollection>[]
        {
            s => s.AddSingleton<ICredentialsProvider>(good).AddApiTokenServices<ApiPasswordAuthenticationTokenManager>(config, corr),
            s => s.AddSingleton<ICredentialsProvider>(good).AddApiServices<ApiPasswordAuthenticationDelegatingHandler>(config, corr),
            s => s.AddApiServices<ApiAuthenticationDelegatingHandler>(config, corr),
            s => s.AddSingleton<IAuthCodeLoginProvider>(new RedirectLoginProvider()).AddApiServices<ApiAuthCodeAuthenticationDelegatingHandler>(config, corr),
        };
        foreach (var register in handlers)
            Assert.True((await Provider(register).GetRequiredService<IApiService>().Parts_GetManufacturers()).Success);

        var wrong = Provider(s => s.AddSingleton<ICredentialsProvider>(new Credentials(user.Key, "wrong"))
            .AddApiTokenServices<ApiPasswordAuthenticationTokenManager>(config, corr));
        await Assert.ThrowsAnyAsync<Exception>(() => wrong.GetRequiredService<ApiPasswordAuthenticationTokenManager>().GetToken());
    }

    [Fact]
    public async Task Parts_Manufacturers_SearchPaging_DetailsWithPreview_DownloadBxl()
    {
        var api = Provider(s => s.AddSingleton<IAuthCodeLoginProvider>(new RedirectLoginProvider())
            .AddApiTokenServices<ApiAuthCodeAuthenticationTokenManager>(stub.ClientConfiguration(), new CorrelationIdOptions()))
            .GetRequiredService<IApiService>();

        var manufacturers = (await api.Parts_GetManufacturers()).Data.ToList();
        Assert.Equal(new[] { "Acme", "Beta" }, manufacturers.Select(m => m.Name));

        var acme = manufacturers[0].UniqueId;
        var page1 = (await api.Parts_PartSearch("RES", acme, 0, 1)).Data;
        var page2 = (await api.Parts_PartSearch("RES", acme, 1, 1)).Data;
        Assert.Equal(2, page1.Hits);
        Assert.Equal(new[] { "RES1", "RES2" }, page1.SearchResults.Concat(page2.SearchResults).Select(p => p.ManufacturerPartNumber));
        Assert.Empty((await api.Parts_PartSearch("CAP", acme, 0, 10)).Data.SearchResults);

        var uid = page1.SearchResults[0].UniqueId;
        var details = await api.Parts_PartDetails(uid, PreviewRequired.Symbol);
        Assert.True(details.HasData);
        var preview = details.Data.PreviewData.SymbolPreviews.Single();
        Assert.Equal("png", preview.Format);
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, Convert.FromBase64String(preview.RawImageData).Take(4));

        var missing = await api.Parts_PartDetails(Guid.NewGuid(), PreviewRequired.Symbol);
        Assert.True(missing.Success);
        Assert.False(missing.HasData);

        var bxl = new MemoryStream();
        (await api.Export_DownloadBXL(uid)).Data.CopyTo(bxl);
        Assert.Equal("RES1", Library.ReadFromBXL(bxl.ToArray()).Components.Values.Single().Name);
        Assert.False((await api.Export_DownloadBXL(Guid.NewGuid())).HasData);
    }

    sealed class Credentials : ICredentialsProvider
    {
        readonly CredentialsModel model;
        public Credentials(string user, string password) { model = new CredentialsModel(user, password); }
        public CredentialsModel GetCredentials() => model;
    }
}
