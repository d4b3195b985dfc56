using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AD.Package.Utility.Microservice;
using Builder.Base.db;
using Builder.Base.Domain;
using Builder.Base.Logging;
using Builder.LormeVik.Config;
using Builder.LormeVik.Core;
using Builder.LormeVik.Import;
using Newtonsoft.Json.Linq;
using PELVARA.Core.Models;
using Xunit;

// 007 as the program joins it: ULApiService over ULConfigurator, which reads the appsettings.json
// shipped next to the program (pointed here at the in-process stubs/ server) and signs in through
// the program's own browser login, with stubs/browser.sh as the browser.
[Collection("windows and appsettings.json")]
public class LormeVikTests : IClassFixture<StubServerFixture>
{
    readonly StubServerFixture stub;
    readonly string tokenFile = Path.Combine(Log.GetDefaultDir(), "ultralibrairan.tk");

    public LormeVikTests(StubServerFixture stub)
    {
        this.stub = stub;
        if (stub.Settings.CallbackUrl.Contains(":5081/"))
            stub.Settings.CallbackUrl = $"http://127.0.0.1:{StubServerFixture.FreePort()}/signin-callback";
        var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appsettings.json");
        var settings = JObject.Parse(File.ReadAllText(file));
        settings["ULApiSettings"]["BaseUrl"] = settings["ULApiSettings"]["BaseSsoUrl"] = stub.Settings.BaseUrl;
        settings["ULApiSettings"]["CallbackUrl"] = stub.Settings.CallbackUrl;
        File.WriteAllText(file, settings.ToString());
        Environment.SetEnvironmentVariable("BROWSER", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "browser.sh"));
        Directory.CreateDirectory(Log.GetDefaultDir());
    }

    [Fact]
    public async Task CheckULAccess_NewSignIn_ThenTokenFile_ThenMemory()
    {
        File.Delete(tokenFile);
        Assert.True(await new ULApiService().CheckULAccess());
        var cached = File.ReadAllBytes(tokenFile);
        using (var reader = new BinaryReader(new MemoryStream(cached)))
            Assert.True(stub.Server.SignIn.IsIssuedAccessToken(System.Text.Json.JsonSerializer.Deserialize<AccessTokenValue>(reader.ReadString()).AccessToken));

        // a new service takes the cached token (a new sign-in would write another one)
        var api = new ULApiService();
        Assert.True(await api.CheckULAccess());
        Assert.Equal(cached, File.ReadAllBytes(tokenFile));

        // then it holds the token in memory, without the file
        File.Delete(tokenFile);
        Assert.True(await api.CheckULAccess());
        Assert.False(File.Exists(tokenFile));

        // a cache file cut short is signed in over
        File.WriteAllBytes(tokenFile, cached.Take(8).ToArray());
        Assert.True(await new ULApiService().CheckULAccess());
        Assert.NotEqual(8, new FileInfo(tokenFile).Length);
    }

    [Fact]
    public async Task Manufacturers_PagedSearch_SymbolPreview()
    {
        var api = new ULApiService();
        var manufacturers = await api.GetManufacturers();
        Assert.Equal(new[] { "Acme", "Beta" }, manufacturers.Keys.OrderBy(k => k));

        var table = ResultsTable();
        Assert.Equal(1, await api.SearchParts("RES", manufacturers["Acme"], table, 1));
        Assert.Equal(2, await api.SearchParts("RES", manufacturers["Acme"], table, 1));
        Assert.Equal(2, await api.SearchParts("RES", manufacturers["Acme"], table, 1));
        Assert.Equal(new[] { "1 Acme RES1", "2 Acme RES2" }, table.Rows.Cast<DataRow>().Select(r => $"{r[0]} {r[1]} {r[2]}"));

        var preview = await api.GetSymbolPreviewData((string)table.Rows[0][3]);
        Assert.Equal("png", preview.Format);
        Assert.Null(await api.GetSymbolPreviewData(Guid.NewGuid().ToString()));
    }

    [Fact]
    public async Task ImportPart_ThroughTheLoader()
    {
        var api = new ULApiService();
        var part = (await Import(api, "RES2")).GetDBPart();
        Assert.Equal("RES2", part.name);
        var view = (dbView)((dbView)((dbView)part.lView[0]).lView[0]);
        Assert.Equal("SYM1", view.assignedName);
        var pin = (dbPin)view.lPin.Cast<object>().Single();
        Assert.Equal("1 A", pin.pinNumber + " " + pin.pinName);
        Assert.Single(view.lPath);
        Assert.Null(await api.GetULLibrary(Guid.NewGuid()));
    }

    [Fact]
    public async Task ExportEditedPart_XlrAndBxl()
    {
        var api = new ULApiService();
        var part = await Import(api, "CAP1");
        var view = (dbView)((dbView)((dbView)part.GetDBPart().lView[0]).lView[0]);
        ((dbPin)view.lPin[0]).pinName = "B";
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ulexport-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            Assert.True(await new ULPartExporter(api, dir, part).exportPart());
            Assert.True(File.Exists(Path.Combine(dir, "CAP1.xlr")));
            var lib = Library.ReadFromBXL(File.ReadAllBytes(Path.Combine(dir, "CAP1.bxl")));
            Assert.Equal("B", lib.Components["CAP1"].ComponentPins.Single().Name);
            var symbol = lib.Symbols.Values.Single();
            Assert.Equal("SYM1", symbol.Name);
            Assert.Equal("B 300", symbol.Pins.Single().Name.Name + " " + symbol.Pins.Single().PinLength);

            // pin numbers that are not numbers go back as they stand
            part = await Import(api, "GRID2");
            view = (dbView)((dbView)((dbView)part.GetDBPart().lView[0]).lView[0]);
            view.lPin.Cast<dbPin>().Single(p => p.pinNumber == "B2").pinName = "Z";
            Assert.True(await new ULPartExporter(api, dir, part).exportPart());
            lib = Library.ReadFromBXL(File.ReadAllBytes(Path.Combine(dir, "GRID2.bxl")));
            Assert.Equal("A1 B2", string.Join(" ", lib.Symbols.Values.Single().Pins.Select(p => p.Designator.Name)));
            Assert.Equal("A1 X, B2 Z", string.Join(", ", lib.Components["GRID2"].ComponentPins.Select(p => p.Number + " " + p.Name)));
        }
        finally { Directory.Delete(dir, true); }
    }

    static DataTable ResultsTable()
    {
        var table = new DataTable();
        foreach (var column in new[] { "#", "Manufacturer", "Part Number", "Id" }) table.Columns.Add(column);
        return table;
    }

    static async Task<IPart> Import(ULApiService api, string partNumber)
    {
        var table = ResultsTable();
        await api.SearchParts(partNumber, table, 10);
        var id = (string)table.Rows[0][3];
        var loader = new Loader();
        Assert.True(new ULPartImporter(new Factory(), loader).ImportPart(id, (await api.GetULLibrary(new Guid(id))).Components.Values.First()));
        Assert.Equal(id, loader.Part.GetDBPart().ulPartGuid);
        return loader.Part;
    }

    sealed class Part : IPart { readonly dbPart part = new dbPart(); public dbPart GetDBPart() => part; }
    sealed class Factory : IFactory { public IPart CreatePart() => new Part(); }
    sealed class Loader : ILoader
    {
        public IPart Part;
        public bool LoadSymbolProject(IPart part, string styleName) { Part = part; return true; }
    }
}
