using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using AD.Package.Utility.Microservice;
using AD.Package.Utility.Middleware;
using Microsoft.Extensions.DependencyInjection;
using PELVARA.Api.Client;
using PELVARA.Api.Client.Models;
using PELVARA.Api.Client.Models.CIP;
using PELVARA.Api.Client.Models.CIPEnterprise;
using PELVARA.Api.Client.Models.Enums;
using PELVARA.Api.Client.Models.Export;
using PELVARA.Api.Client.Models.Parts;
using PELVARA.Api.Client.Models.User;
using PELVARA.Api.Client.Models.VLS;
using Xunit;

// The API client's other call groups (002) against the stubs/ server, signed in through
// AddApiTokenServices as the program signs in. RES1 has a 3D model and a reference design (PDF).
public class ApiGroupsTests : IClassFixture<StubServerFixture>
{
    readonly StubServerFixture stub;
    readonly IApiService api;

    public ApiGroupsTests(StubServerFixture stub)
    {
        this.stub = stub;
        File.WriteAllText(Path.Combine(stub.Settings.PartsFolder, "Acme", "RES1.step"), "ISO-10303-21;");
        File.WriteAllText(Path.Combine(stub.Settings.PartsFolder, "Acme", "RES1.pdf"), "%PDF-1.4");
        api = new ServiceCollection().AddLogging().AddSingleton<IAuthCodeLoginProvider>(new RedirectLoginProvider())
            .AddApiTokenServices<ApiAuthCodeAuthenticationTokenManager>(stub.ClientConfiguration(), new CorrelationIdOptions())
            .BuildServiceProvider().GetRequiredService<IApiService>();
    }

    Stubs.PartLibrary.StubPart Part(string mpn) => stub.Server.Parts.Parts.Single(p => p.Mpn == mpn);

    static string Text(Stream stream) => new StreamReader(stream).ReadToEnd();

    static string Decode(string base64) => Encoding.UTF8.GetString(Convert.FromBase64String(base64));

    [Fact]
    public async Task Cip_Distributors_KeywordSearch_PartDetails_PartStatus_Download()
    {
        Assert.Equal(new[] { "dist1", "dist2" }, (await api.CIP_Distributors()).Data.Select(d => d.Key));
        var search = (await api.CIP_KeywordSearch("res", 1, 5, ECADModelRequired.ThreeD, new[] { "dist2" })).Data;
        Assert.Equal("RES1", search.Results.Single().ManufacturerPartNumber);
        Assert.Equal("Second Distributor", search.Results.Single().DistributorPartDetails.Single().DistributorName);
        Assert.Equal("RES2", (await api.CIP_KeywordSearch("acme", 2, 1, null, null)).Data.Results.Single().ManufacturerPartNumber);

        var details = (await api.CIP_PartDetails("Acme", "RES1", "dist1", null, true, PreviewRequired.Symbol, true)).Data;
        Assert.Equal("1", details.ParametricData["pins"]);
        Assert.Equal("SYM1", details.PreviewData.SymbolPreviews.Single().Name);
        Assert.Equal("RES1", details.DistributorPartDetails.Single().DistributorPartNumber);
        Assert.False((await api.CIP_PartDetails("Acme", "CAP1", null, null, null, null, null)).HasData);

        var status = new CIPPartStatusRequest { Parts = new List<FindPartRequest> { new FindPartRequest { ManufacturerName = "Acme", ManufacturerPartNumber = "RES2" }, new FindPartRequest { ManufacturerName = "Acme", ManufacturerPartNumber = "NONE" } }, Distributors = new List<string> { "dist1" } };
        Assert.Equal("First Distributor", (await api.CIP_PartStatus(status)).Data.Single().DistributorName);
        Assert.Contains("Component \"CAP1\"", Text((await api.CIP_Download(new CIPDownloadRequest("Beta", "CAP1", 2))).Data));
    }

    [Fact]
    public async Task CipEnterprise_AllowRequest_Search_Export()
    {
        Assert.True((await api.CIPEnterprise_AllowPartRequests()).Data.Allowed);
        Assert.True((await api.CIPEnterprise_RequestPart(new CIPEnterprisePartRequest("Beta", "CAP9"))).Success);
        Assert.IsType<NotFoundApiException>((await api.CIPEnterprise_RequestPart(new CIPEnterprisePartRequest("Gamma", "X1"))).Exception);

        var partial = (await api.CIPEnterprise_Search("RES", "acme")).Data;
        Assert.Null(partial.ExactMatch);
        Assert.Equal(new[] { "RES1", "RES2" }, partial.PartialMatches.Select(p => p.ManufacturerPartNumber));
        Assert.Equal("RES1", (await api.CIPEnterprise_Search("res1", null)).Data.ExactMatch.ManufacturerPartNumber);

        var export = new CIPEnterpriseExportRequest(Part("RES1").Uid, "1.0", "host", "2") { GenerateSymbol = true, Generate3D = true };
        var component = XElement.Parse((await api.CIPEnterprise_Export(export)).Data).Element("Component");
        Assert.Equal("SYM1", component.Element("Symbol").Attribute("name").Value);
        Assert.Equal("RES1.step", component.Element("Model3D").Attribute("file").Value);
    }

    [Fact]
    public async Task DataFeeds_CountDownloads_ListReferenceDesigns()
    {
        var cap = Part("CAP1");
        var before = (await api.DataFeed_TopDownloads(10, 1, null)).Data.AggregateDownloads.SingleOrDefault(d => d.ManufacturerPartNumber == "CAP1")?.Downloads ?? 0;
        (await api.Export_DownloadBXL(cap.Uid)).Data.Dispose();
        (await api.Export_DownloadBXL(cap.Uid)).Data.Dispose();
        Assert.Equal(before + 2, (await api.DataFeed_TopDownloads(10, 1, cap.ManufacturerUid)).Data.AggregateDownloads.Single().Downloads);
        Assert.Equal("CAP1", (await api.DataFeed_RecentDownloads(1, null)).Data.RecentDownloads.Single().ManufacturerPartNumber);

        Assert.Equal("RES1", (await api.DataFeed_ReferenceDesigns(10, null, new List<int> { 4 }, null)).Data.ReferenceDesigns.Single().ManufacturerPartNumber);
        Assert.Empty((await api.DataFeed_ReferenceDesigns(10, null, new List<int> { 4, 5 }, true)).Data.ReferenceDesigns);
    }

    [Fact]
    public async Task Export_FormatsOptions_Export_ReferenceDesign_UploadedBxl()
    {
        var res1 = Part("RES1");
        Assert.Equal(new[] { "BXL", "XLR", "STEP" }, (await api.Export_Formats(res1.Uid)).Data.Select(f => f.Name));
        var option = (await api.Export_Options()).Data.Single();
        var request = new ExportRequest($"{res1.Uid}") { ExportFormatId = 2, ExportOptions = { new ExportOptionRequest(option.Id, "CRLF") } };
        var xlr = Text((await api.Export_Export(request)).Data);
        Assert.Contains("Component \"RES1\"\r\n", xlr);
        Assert.Equal(xlr, Decode((await api.Export_ExportEncoded(request)).Data));

        var design = (await api.Parts_PartDetails(res1.Uid, null)).Data.ReferenceDesigns.Single();
        var designRequest = new ReferenceDesignRequest($"{design.UniqueId}", design.Files.Single().Id);
        Assert.Equal("%PDF-1.4", Text((await api.Export_ReferenceDesign(designRequest)).Data));
        Assert.Equal("%PDF-1.4", Decode((await api.Export_ReferenceDesignEncoded(designRequest)).Data));

        var uploaded = await api.Export_ExportBXL(res1.Uid, 2, "RES1.bxl", new MemoryStream(File.ReadAllBytes(res1.FilePath)));
        Assert.Equal(xlr.Replace("\r\n", "\n"), Text(uploaded.Data));
    }

    [Fact]
    public async Task Parts_Find_Search_Previews_ThreeD()
    {
        var found = (await api.Parts_FindPart("acme", "res2")).Data;
        Assert.True(found.Exists && found.HasCadModels);
        Assert.Equal(Part("RES2").Uid, found.FindPartResult.UniqueId);
        var many = new FindPartsRequest { PartsList = new List<FindPartRequest> { new FindPartRequest { ManufacturerName = "Beta", ManufacturerPartNumber = "CAP1" }, new FindPartRequest { ManufacturerName = "Acme", ManufacturerPartNumber = "CAP1" } } };
        Assert.Equal(new[] { true, false }, (await api.Parts_FindParts(many)).Data.Select(p => p.FindPartResponse.Exists));

        var page = (await api.Parts_Search("RES", false, 1, 5)).Data;
        Assert.Equal(2, page.Hits);
        Assert.Equal("RES2", page.SearchResults.Single().ManufacturerPartNumber);
        Assert.Equal(0, (await api.Parts_Search("RES", true, null, null)).Data.Hits);

        var uid = Part("RES1").Uid;
        Assert.Equal(0x89, Convert.FromBase64String((await api.Parts_PreviewSymbol(uid, 1, "Normal")).Data)[0]);
        Assert.False((await api.Parts_PreviewSymbol(uid, 2, null)).Success);
        var threeD = (await api.Parts_PreviewThreeD(uid)).Data;
        Assert.Equal("step", threeD.Format);
        Assert.Equal("ISO-10303-21;", Encoding.UTF8.GetString(threeD.ByteArray));
    }

    [Fact]
    public async Task User_Consent_Subscriptions_SavedParts_Lists()
    {
        var res2 = Part("RES2");
        var consent = (await api.User_ReferenceDesignConsentInfo(res2.ManufacturerUid)).Data.Single();
        Assert.False(consent.UserConsented);
        Assert.True((await api.User_UpdateConsentStatus(new UpdateConsentRequest { Id = consent.Id, UserConsented = true })).Success);
        Assert.True((await api.User_PartConsentInfo(res2.Uid)).Data.Single().UserConsented);

        var used = (await api.User_SubscriptionInUse()).Data.UsedDownloads;
        (await api.Export_DownloadBXL(res2.Uid)).Data.Dispose();
        Assert.Equal(used + 1, (await api.User_Subscriptions()).Data.Subscriptions.Single().UsedDownloads);
        Assert.Contains(res2.Uid, (await api.User_SavedParts()).Data.SavedParts.Select(p => p.PartId));
        Assert.True((await api.User_DeleteSavedPart(res2.Uid)).Success);
        Assert.DoesNotContain(res2.Uid, (await api.User_SavedParts()).Data.SavedParts.Select(p => p.PartId));

        Assert.True((await api.User_DigiKeyAuthInfo()).Data.IsLoggedIn);
        Assert.True((await api.User_DigiKeyMyListsIsListNameValid("BOM")).Data.IsValid);
        var list = (await api.User_DigiKeyMyListsCreateList("BOM", new[] { new DigiKeyMyListsPartArg("RES1", "Acme") })).Data;
        Assert.False((await api.User_DigiKeyMyListsIsListNameValid("bom")).Data.IsValid);
        var revision = (await api.User_DigiKeyMyListsCreateRevision(list.Id, new[] { new DigiKeyMyListsPartArg("RES1", "Acme"), new DigiKeyMyListsPartArg("CAP1", "Beta") })).Data;
        Assert.Equal((list.Id, "BOM", 2), (revision.Id, revision.Name, revision.TotalParts));
    }

    [Fact]
    public async Task Vls_RequestAdded_Updated_Commented_Attached_Listed_Deleted()
    {
        var subscription = (await api.VLS_GetSubscriptions()).Data.Single();
        var id = (await api.VLS_AddRequest(new VLSAddRequest(subscription.SubscriptionCode, "Acme", "RES9", true, true, false, "High", false, "soon"))).Data;
        Assert.Equal(subscription.UsedRequests + 1, (await api.VLS_GetSubscriptions()).Data.Single().UsedRequests);
        Assert.True((await api.VLS_UpdateRequest(new VLSUpdateRequest(id, "Acme", "RES10", true, true, true, "Low"))).Success);
        Assert.True((await api.VLS_AddComment(new VLSCommentRequest(id, "see the datasheet"))).Success);
        Assert.True((await api.VLS_AddAttachment(id, "docs/datasheet.txt", new MemoryStream(Encoding.UTF8.GetBytes("pins: 2")))).Success);

        var listed = (await api.VLS_SearchRequests(new VLSSearchRequest(0, 10, StatusFilter.New, DateFilter.TodaySince12))).Data.Results.Single(r => r.RequestId == id);
        Assert.Equal(("RES10", true, "Low"), (listed.ManufacturerPartNumber, listed.ThreeDRequested, listed.Priority));
        Assert.Empty((await api.VLS_SearchRequests(new VLSSearchRequest(0, 10, StatusFilter.Closed, DateFilter.Last4Weeks))).Data.Results);

        var details = (await api.VLS_GetRequest(id)).Data;
        Assert.Equal(("soon", "see the datasheet"), (details.Notes, details.Comments.Single().Comment));
        var attachment = new VLSAttachmentRequest(id, details.Attachments.Single().Id);
        Assert.Equal("pins: 2", Text((await api.VLS_GetAttachment(attachment)).Data));
        Assert.Equal("datasheet.txt", (await api.VLS_GetAttachmentDetails(attachment)).Data.Name);
        Assert.True((await api.VLS_DeleteAttachment(attachment)).Success);
        Assert.False(((DataFoundResponse<VLSAttachmentResponse>)await api.VLS_GetAttachmentDetails(attachment)).HasData);

        Assert.True((await api.VLS_DeleteRequest(id)).Success);
        Assert.False(((DataFoundResponse<VLSDetailsResponse>)await api.VLS_GetRequest(id)).HasData);
        foreach (var gone in new[] { await api.VLS_UpdateRequest(new VLSUpdateRequest(id, "Acme", "RES11", true, true, true, "Low")), await api.VLS_AddComment(new VLSCommentRequest(id, "late")) })
        {
            Assert.IsType<NotFoundApiException>(gone.Exception);
            Assert.False(gone.Success);
        }
    }

    [Fact]
    public async Task ErrorBody_GivesTheResponseItsException()
    {
        // a 404 with a NotFoundError body
        var notFound = Assert.IsType<NotFoundApiException>((await api.Parts_PreviewFootprint(Part("RES1").Uid, null, null)).Exception);
        Assert.Equal(HttpStatusCode.NotFound, notFound.StatusCode);
        Assert.StartsWith("No footprint", notFound.Message);

        // any other error body
        var invalid = (await api.VLS_AddRequest(new VLSAddRequest("NO-SUCH", "Acme", "X", true, false, false, "Low", false, ""))).Exception;
        Assert.Equal(HttpStatusCode.BadRequest, Assert.IsType<InternalServerApiException>(invalid).StatusCode);
        Assert.Equal("No subscription NO-SUCH", invalid.Message);
    }
}
