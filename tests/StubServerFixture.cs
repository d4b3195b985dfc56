using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using AD.Package.Utility.Microservice;
using Microsoft.Extensions.Configuration;
using PELVARA.Core.IO.BXL;
using Stubs.PartLibrary;
using Xunit;

// Starts the stubs/ server in-process on a free 127.0.0.1 port over a folder of parts that it
// writes itself: four .bxl files (XLR text through 003's BXLWriter) under two manufacturers.
public sealed class StubServerFixture : IDisposable
{
    const string Xlr = @"Symbols : 1
    Symbol ""SYM1""
        Data : 2
            Pin (PinNum 1) (Origin 0, 0) (PinLength 300) (Rotate 180)
                PinDes ""1"" (1, 1) (Justify CENTER)
                PinName ""A"" (2, 2) (Justify CENTER)
            Line (Layer TOP) (Origin 0, 0) (EndPoint 0, 100) (Width 1)
        EndData
    EndSymbol
Components : 1
    Component ""{0}""
        CompPins : 1
            CompPin 1 ""A"" (PartNum 1) (SymPinNum 1) (PinType Input)
        EndCompPins
        AttachedSymbols : 1
            AttachedSymbol (PartNum 1) (AltType Normal) (SymbolName ""SYM1"")
        EndAttachedSymbols
    EndComponent
AttachedFiles : 0
  ";

    // A part whose pins are numbered A1 and B2, as on a grid package.
    const string GridXlr = @"Symbols : 1
    Symbol ""SYM2""
        Data : 2
            Pin (PinNum 1) (Origin 0, 0) (PinLength 300) (Rotate 180)
                PinDes ""A1"" (1, 1) (Justify CENTER)
                PinName ""X"" (2, 2) (Justify CENTER)
            Pin (PinNum 2) (Origin 0, 100) (PinLength 300) (Rotate 180)
                PinDes ""B2"" (1, 101) (Justify CENTER)
                PinName ""Y"" (2, 102) (Justify CENTER)
        EndData
    EndSymbol
Components : 1
    Component ""GRID2""
        CompPins : 2
            CompPin A1 ""X"" (PartNum 1) (SymPinNum 1) (PinType Input)
            CompPin B2 ""Y"" (PartNum 1) (SymPinNum 2) (PinType Input)
        EndCompPins
        AttachedSymbols : 1
            AttachedSymbol (PartNum 1) (AltType Normal) (SymbolName ""SYM2"")
        EndAttachedSymbols
    EndComponent
AttachedFiles : 0
  ";

    readonly string folder = Path.Combine(Path.GetTempPath(), "stubparts-" + Guid.NewGuid().ToString("N"));
    public StubServer Server { get; }
    public StubSettings Settings { get; }

    public StubServerFixture()
    {
        foreach (var part in new[] { "Acme/RES1", "Acme/RES2", "Beta/CAP1" })
        {
            var file = Path.Combine(folder, part + ".bxl");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, new BXLWriter().Write(new StringBuilder(string.Format(Xlr, Path.GetFileName(part)))));
        }

        File.WriteAllBytes(Path.Combine(folder, "Beta", "GRID2.bxl"), new BXLWriter().Write(new StringBuilder(GridXlr)));
        Settings = StubSettings.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubsettings.json"));
        Settings.PartsFolder = folder;
        Settings.Port = FreePort();
        Server = new StubServer(Settings);
        Server.Start();
    }

    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>The client's ApiSettings section, pointing at this server.</summary>
    public IConfiguration ClientConfiguration() => new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
    {
        ["ApiSettings:BaseUrl"] = Settings.BaseUrl,
        ["ApiSettings:BaseSsoUrl"] = Settings.BaseUrl,
        ["ApiSettings:ClientId"] = Settings.ClientId,
        ["ApiSettings:ClientSecret"] = Settings.ClientSecret,
        ["ApiSettings:CallbackUrl"] = Settings.CallbackUrl,
        ["ApiSettings:Scopes"] = Settings.Scopes,
    }).Build();

    public void Dispose()
    {
        Server.Dispose();
        Directory.Delete(folder, true);
    }
}

/// <summary>Signs in as the library's caller would: follows the authorize redirect and takes the code, checking the state.</summary>
public sealed class RedirectLoginProvider : IAuthCodeLoginProvider
{
    public int Logins;

    public string GetAccessCode(string authorizeEndpoint, string clientId, string clientSecret, string callbackUrl, string scopes, string codeChallenge, string callbackToken)
    {
        Logins++;
        var url = $"{authorizeEndpoint}?response_type=code&client_id={Uri.EscapeDataString(clientId)}&redirect_uri={Uri.EscapeDataString(callbackUrl)}" +
                  $"&scope={Uri.EscapeDataString(scopes)}&code_challenge={codeChallenge}&code_challenge_method=S256&state={callbackToken}";
        using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
        {
            var location = http.GetAsync(url).Result.Headers.Location;
            Assert.StartsWith(callbackUrl + "?", location.ToString());
            var query = new Dictionary<string, string>();
            foreach (var pair in location.Query.TrimStart('?').Split('&'))
                query[pair.Split('=')[0]] = Uri.UnescapeDataString(pair.Split('=')[1]);
            Assert.Equal(callbackToken, query["state"]);
            return query["code"];
        }
    }
}
