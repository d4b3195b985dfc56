/*
 * Wraps an API client taken from ULConfigurator to look up manufacturers, page part search results
 * into a DataTable the caller owns, fetch part details and symbol previews, and download BXL data
 * that XLRReader turns into a Library. Failed responses don't throw here: they give an empty
 * dictionary, an unchanged table or null. CheckULAccess works through the configurator's token
 * manager. It keeps a copy of the token in a file under the log directory, so a later run can
 * restore it without signing in again.
 */
namespace Builder.LormeVik.Config;

using AD.Package.Utility.Microservice;
using Base.Logging;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using PELVARA.Api.Client;
using PELVARA.Api.Client.Models;
using PELVARA.Api.Client.Models.Enums;
using PELVARA.Api.Client.Models.Parts;
using PELVARA.Core;
using PELVARA.Core.IO.BXL;
using PELVARA.Core.IO.Scanner;
using PELVARA.Core.IO.XLR;
using PELVARA.Core.Models;

public class ULApiService {
    private ULConfigurator configurator;
    private IApiService apiService;
    /// <summary>
    /// Holds the token that CheckULAccess writes with BinaryWriter, so the file has a
    /// length-prefixed string rather than bare JSON.
    /// </summary>
    private string tokenStoreFile;
    private bool test = false;

    public ULApiService() {
        this.configurator = new ULConfigurator();
        apiService = configurator.GetApiService();
        tokenStoreFile = Path.Combine(Log.GetDefaultDir(), "ultralibrairan.tk");
    }

    /// <summary>
    /// On a failed call the dictionary comes back empty, and if two manufacturers share a name the
    /// later one's id wins.
    /// </summary>
    public async Task<Dictionary<string, Guid>> GetManufacturers() {
        Dictionary<string, Guid> manufacturerTable = new Dictionary<string, Guid>();
        DataResponse<IEnumerable<ManufacturerResult>> manufacturerResult = await this.apiService.Parts_GetManufacturers();
        if (manufacturerResult.Success) {
            foreach (ManufacturerResult manufacturer in manufacturerResult.Data) {
                manufacturerTable[manufacturer.Name] = manufacturer.UniqueId;
            }
        }

        return manufacturerTable;
    }

    public async Task<int> SearchParts(string query, Guid manufGuid, DataTable resultsTable, int limit) {
        // The table's current row count is sent as the offset, so calling again with the same
        // table fetches the next page. For example, with 20 rows and a limit of 20 the request
        // skips 20. The return value is the total row count, not the number just added.
        DataResponse<PartSearchResponse> partSearchResponse = await this.apiService.Parts_PartSearch(query, manufGuid, resultsTable.Rows.Count, limit);
        if (partSearchResponse.Success) {
            List<PartSearchResult> partSearchResults = partSearchResponse.Data.SearchResults;
            addResultsToTable(partSearchResults, resultsTable);
        }

        return resultsTable.Rows.Count;
    }

    public async Task<int> SearchParts(string query, DataTable resultsTable, int limit) {
        // Same paging as the overload above, but passing null sends no manufacturer filter.
        DataResponse<PartSearchResponse> partSearchResponse = await this.apiService.Parts_PartSearch(query, null, resultsTable.Rows.Count, limit);
        if (partSearchResponse.Success) {
            List<PartSearchResult> partSearchResults = partSearchResponse.Data.SearchResults;
            addResultsToTable(partSearchResults, resultsTable);
        }

        return resultsTable.Rows.Count;
    }

    /// <summary>
    /// The table needs at least four columns, and all four are written as strings.
    /// </summary>
    private void addResultsToTable(List<PartSearchResult> searchResults, DataTable resultsTable) {
        foreach (PartSearchResult partSearchResult in searchResults) {
            // Adding an empty value array creates a row with default values, which the assignments
            // below then fill in.
            DataRow dataRow = resultsTable.Rows.Add(new object[] { });
            // Rows.Count is read after the Add, so this column holds a 1-based position: the first
            // row added to an empty table gets "1".
            dataRow[0] = resultsTable.Rows.Count.ToString();
            dataRow[1] = partSearchResult.ManufacturerName;
            dataRow[2] = partSearchResult.ManufacturerPartNumber;
            dataRow[3] = partSearchResult.UniqueId.ToString();
        }
    }
    public async Task<Library> GetULLibrary(Guid partGuid) {
        Library library = new Library();
        Stream bxlStream = await GetBxl(partGuid);
        // No BXL (a 404 or a failed call) gives no library.
        if (bxlStream == null) return null;
        using (IScanner scanner = BaseScanner.Create(bxlStream)) {
            XLRReader xlrReader = new XLRReader(scanner, library);
            // The reader fills the library created above, which is why that same object is
            // returned.
            xlrReader.Read();
        }
        return library;
    }
    public async Task<Stream> GetBxl(Guid partGuid) {
        Stream bxlFileStream = null;
        DataFoundResponse<Stream> bxlResult = await this.apiService.Export_DownloadBXL(partGuid);
        // This tests HasData rather than Success, so a call that succeeds but returns no data
        // still yields null.
        if (bxlResult.HasData) {
            bxlFileStream = bxlResult.Data;
        }
        return bxlFileStream;
    }

    public async Task<SymbolPreviewData> GetSymbolPreviewData(string partId) {
        // partId must be Guid text, or the Guid constructor throws FormatException before any
        // request is made.
        Guid partGuid = new Guid(partId);
        SymbolPreviewData result = null;
        DataFoundResponse<PartDetailsResult> partDetailsResult = await this.apiService.Parts_PartDetails(partGuid, PreviewRequired.Symbol);
        if (partDetailsResult.HasData) {
            PreviewData previewData = partDetailsResult.Data.PreviewData;
            // Only the first symbol preview is returned; if there are none the result is null.
            if (previewData.SymbolPreviews.Any()) {
                result = previewData.SymbolPreviews.First();
            }
        }
        return result;
    }

    public async Task<PartDetailsResult> GetPartDetails(string partId) {
        Guid partGuid = new Guid(partId);
        PartDetailsResult result = null;
        // This makes the same request as GetSymbolPreviewData but returns the whole details
        // object.
        DataFoundResponse<PartDetailsResult> partDetailsResult = await this.apiService.Parts_PartDetails(partGuid, PreviewRequired.Symbol);
        if (partDetailsResult.HasData) {
            result = partDetailsResult.Data;
        }
        return result;
    }
    /// <summary>
    /// Tries in turn the token already held by the manager, then the cached file, then a new token
    /// from GetToken, and writes the new one back to the cache. Any exception outside the cache
    /// read shows a message box and returns whatever tokenExists holds by then.
    /// </summary>
    public async Task<bool> CheckULAccess() {
        TokenManager tokenManager = configurator.GetTokenManager();
        bool tokenExists = tokenManager.CheckToken();
        if (!tokenExists) {
            try {
                AccessTokenValue token = null;
                if (File.Exists(tokenStoreFile)) {
                    try {
                        using (System.IO.FileStream stream = File.Open(tokenStoreFile, FileMode.Open))
                        using (BinaryReader reader = new BinaryReader(stream)) {
                            string jsonToken = reader.ReadString();
                            token = JsonSerializer.Deserialize<AccessTokenValue>(jsonToken);
                            if (token != null) tokenManager.SetToken(token);
                        }
                    } catch (Exception) {
                        // An unreadable cache is ignored; a fresh token below overwrites it.
                        token = null;
                    }
                }
                // The manager is asked again, so a restored token it doesn't accept still leads to
                // fetching a new one.
                tokenExists = tokenManager.CheckToken();
                if (!tokenExists) {
                    token = await tokenManager.GetToken();
                    if (token != null) {
                        // This is set before the cache is written, so a failed write shows the
                        // message but still returns true.
                        tokenExists = true;
                        // FileMode.Create truncates any existing cache, so only the latest token
                        // is kept.
                        using (System.IO.FileStream stream = File.Open(tokenStoreFile, FileMode.Create))
                        using (BinaryWriter writer = new BinaryWriter(stream)) {
                            string jsonToken = JsonSerializer.Serialize(token);
                            writer.Write(jsonToken);
                        }
                    }
                }

            } catch (Exception) {
                MessageBox.Show("Lormevik Authentication failed.");
            }
        }
        return tokenExists;
    }

    /// <summary>
    /// Downloads a part's BXL, converts it with BXLReader and writes the resulting text to a file
    /// named after the part Guid with an .xlr extension.
    /// </summary>
    private async void createXlr(Guid partGuid) {
        Stream bxlFileStream = null;
        DataFoundResponse<Stream> bxlResult = await this.apiService.Export_DownloadBXL(partGuid);
        if (bxlResult.Success) {
            bxlFileStream = bxlResult.Data;
        }
        BXLReader br = new BXLReader();
        MemoryStream ms = new MemoryStream();
        bxlFileStream.CopyTo(ms);
        byte[] data = ms.ToArray();
        var sbData = br.Read(data);
        StreamWriter sw = new StreamWriter("C:\\ul\\" + partGuid.ToString() + ".xlr");
        string d = sbData.ToString();
        sw.Write(d);
        sw.Close();
    }
}
