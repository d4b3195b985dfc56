using AD.Package.Utility.Helpers;
using AD.Package.Utility.Microservice;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using PELVARA.Api.Client.Models;
using PELVARA.Api.Client.Models.CIP;
using PELVARA.Api.Client.Models.CIPEnterprise;
using PELVARA.Api.Client.Models.DataFeed;
using PELVARA.Api.Client.Models.Enums;
using PELVARA.Api.Client.Models.Export;
using PELVARA.Api.Client.Models.Parts;
using PELVARA.Api.Client.Models.User;
using PELVARA.Api.Client.Models.VLS;
using PELVARA.Api.Models.V1.CIPEnterprise;

namespace PELVARA.Api.Client
{
	/// <summary>
	/// LormeVik API client
	/// </summary>
	public class ApiService : IApiService
	{
		private readonly ApiSettings m_Settings;
		private readonly HttpClient m_HttpClient;
		private readonly ILogger m_Logger;
		private readonly string m_RemoteServiceBaseUrl;

		/// <summary>
		/// LormeVik API constructor
		/// </summary>
		/// <param name="httpClient"></param>
		/// <param name="settings"></param>
		/// <param name="logger"></param>
		public ApiService(HttpClient httpClient, IOptions<ApiSettings> settings, ILogger<ApiService> logger)
		{
			//initialize all properties
			m_HttpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
			// Value is read once here, so later changes to the options are not picked up by this
			// instance.
			m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
			m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
			m_RemoteServiceBaseUrl = m_Settings.BaseUrl + "/api/v1";
		}

		/// <summary>
		/// Handle a HTTP failure response which does not contain serialized data
		/// </summary>
		private BaseResponse HandleFailure(System.Net.HttpStatusCode statusCode, Stream stream)
		{
			try
			{
				// The failure body must be JSON in the ClientErrorResponse shape. An HTML error
				// page or an empty body makes deserialization throw, and that case falls to the
				// catch below.
				var clientError = JsonStreamHelpers.DeserializeJsonFromStream<ClientErrorResponse>(stream);
				Exception exception;
				// The exception type is picked from the ErrorId in the body, not from the HTTP
				// status. The status code is kept on the exception so callers can still inspect
				// it.
				if (clientError.ErrorId == ErrorId.NotFoundError)
				{
					exception = new NotFoundApiException(clientError.ErrorMessage) { StatusCode = statusCode };
				}
				else
				{
					exception = new InternalServerApiException(clientError.ErrorMessage) { StatusCode = statusCode };
				}

				m_Logger.LogError(exception, "Error occurred in the LormeVik Api");
				return new BaseResponse(exception);
			}
			catch (Exception innerEx)
			{
				// log inner exception to preserve the original
				m_Logger.LogError(innerEx, "Error occurred in the LormeVik Api");
				return new BaseResponse(innerEx);
			}
		}

		/// <summary>
		/// Handle a HTTP failure response which does not contain serialized data
		/// </summary>
		private DataResponse<T> HandleDataFailure<T>(System.Net.HttpStatusCode statusCode, Stream stream)
		{
			try
			{
				// Same parsing rules as HandleFailure, but the result keeps the data type T, so
				// callers can return it directly from typed methods.
				var clientError = JsonStreamHelpers.DeserializeJsonFromStream<ClientErrorResponse>(stream);
				Exception exception;
				if (clientError.ErrorId == ErrorId.NotFoundError)
				{
					exception = new NotFoundApiException(clientError.ErrorMessage) { StatusCode = statusCode };
				}
				else
				{
					exception = new InternalServerApiException(clientError.ErrorMessage) { StatusCode = statusCode };
				}

				m_Logger.LogError(exception, "Error occurred in the LormeVik Api");
				return new DataResponse<T>(exception);
			}
			catch (Exception innerEx)
			{
				// log inner exception to preserve the original
				m_Logger.LogError(innerEx, "Error occurred in the LormeVik Api");
				return new DataResponse<T>(innerEx);
			}
		}

		/// <summary>
		/// Handle a HTTP failure response which does not contain serialized data
		/// </summary>
		private DataFoundResponse<T> HandleDataFoundFailure<T>(System.Net.HttpStatusCode statusCode, Stream stream)
		{
			try
			{
				// The stream is read once. Callers must not have consumed it before passing it in.
				var clientError = JsonStreamHelpers.DeserializeJsonFromStream<ClientErrorResponse>(stream);

				// Only NotFoundError is turned into "no data". A 404 whose body has a different
				// ErrorId still becomes an InternalServerApiException, because the decision rests
				// on the body, not the status code.
				if (clientError.ErrorId == ErrorId.NotFoundError)
				{
					// default data found response has HasData to false
					return new DataFoundResponse<T>();
				}

				// all other errors are treated as an exception
				var exception = new InternalServerApiException(clientError.ErrorMessage) { StatusCode = statusCode };
				m_Logger.LogError(exception, "Error occurred in the LormeVik Api");
				return new DataFoundResponse<T>(exception);
			}
			catch (Exception innerEx)
			{
				// log inner exception to preserve the original
				m_Logger.LogError(innerEx, "Error occurred in the LormeVik Api");
				return new DataFoundResponse<T>(innerEx);
			}
		}

		/// <summary>
		/// This service returns all distributors that can be used for the "distributor" parameter in
		/// Search, Search Keyword, Part Detail and Part Status
		/// </summary>
		public async Task<DataResponse<IEnumerable<DistributorResponse>>> CIP_Distributors()
		{
			var apiCall = ApiHelpers.GetCIP_Distributors(m_RemoteServiceBaseUrl);
			// ResponseHeadersRead makes the call return as soon as the headers arrive. The body is
			// then streamed straight into the JSON reader rather than buffered first.
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			// The body is read before the status check because both the success and failure paths
			// parse it from the same stream.
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<IEnumerable<DistributorResponse>>(response.StatusCode, stream);
			}

			return new DataResponse<IEnumerable<DistributorResponse>>(JsonStreamHelpers.DeserializeJsonFromStream<IEnumerable<DistributorResponse>>(stream));
		}

		/// <summary>
		/// Search CIP
		/// </summary>
		public async Task<DataResponse<CIPKeywordSearchResponse>> CIP_KeywordSearch(string keyword, int? page, int? pageSize, ECADModelRequired? ecadModelRequired, IEnumerable<string> distributors)
		{
			// Query strings are built asynchronously by the helper. A null keyword or null paging
			// values are handed to it unchanged.
			var apiCall = await ApiHelpers.GetCIP_KeywordSearch(m_RemoteServiceBaseUrl, keyword, page, pageSize, ecadModelRequired, distributors);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<CIPKeywordSearchResponse>(response.StatusCode, stream);
			}

			return new DataResponse<CIPKeywordSearchResponse>(JsonStreamHelpers.DeserializeJsonFromStream<CIPKeywordSearchResponse>(stream));
		}

		/// <summary>
		/// This service returns details about a specific part obtained via a previous CIP search. Included
		/// are datasheet URLs, image URLs, and datasheet content, as well distributor data (if requested and the
		/// user's subscriptions permit access to it.)
		/// </summary>
		public async Task<DataFoundResponse<CIPPartDetailsResult>> CIP_PartDetails(string mfr, string mpn, string distributor, string distributorPartNumber, bool? includeParametricData, PreviewRequired? includePreviews, bool? includeDistributorData)
		{
			var apiCall = await ApiHelpers.GetCIP_PartDetails(m_RemoteServiceBaseUrl, mfr, mpn, distributor, distributorPartNumber, includeParametricData, includePreviews, includeDistributorData);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<CIPPartDetailsResult>(response.StatusCode, stream);
			}

			return new DataFoundResponse<CIPPartDetailsResult>(JsonStreamHelpers.DeserializeJsonFromStream<CIPPartDetailsResult>(stream));
		}

		/// <summary>
		/// This service returns pricing and stock data for one or more parts. If the
		/// component is used before, it will return the data from the local cache 
		/// database. Any parts which are not found in the cache, will be retrieved 
		/// simultaneously from distributors. If a part is not found at any distributor, 
		/// it will not be returned in this list. 
		/// </summary>
		/// <param name="args"></param>
		public async Task<DataResponse<IEnumerable<CIPPartStatusResponse>>> CIP_PartStatus(CIPPartStatusRequest args)
		{
			var apiCall = ApiHelpers.PostCIP_PartStatus(m_RemoteServiceBaseUrl);
			// The request body is JSON in UTF-8. Null properties are written as JSON nulls under
			// the default serializer settings.
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<IEnumerable<CIPPartStatusResponse>>(response.StatusCode, stream);
			}

			return new DataResponse<IEnumerable<CIPPartStatusResponse>>(JsonStreamHelpers.DeserializeJsonFromStream<IEnumerable<CIPPartStatusResponse>>(stream));
		}

		/// <summary>
		/// This service returns a download of a part based on a CIP search.
		/// </summary>
		public async Task<DataFoundResponse<Stream>> CIP_Download(CIPDownloadRequest args)
		{
			var apiCall = ApiHelpers.PostCIP_Download(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			// For downloads the body is not read before the status check. This is because a
			// success body is the file itself, not JSON.
			if (!response.IsSuccessStatusCode)
			{
				// A 404 maps to an empty DataFoundResponse, meaning "no file available", so the
				// caller can check HasData instead of catching an exception.
				if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
				{
					return new DataFoundResponse<Stream>();
				}

				// Any other failure status throws an HttpRequestException to the caller. The error
				// body is never parsed here, unlike the JSON endpoints.
				response.EnsureSuccessStatusCode();
			}

			// The download stream is returned unbuffered and must be disposed by the caller.
			return new DataFoundResponse<Stream>(await response.Content.ReadAsStreamAsync());
		}

		/// <summary>
		/// This service returns a list of manufacturers allowed to perform part requests.
		/// </summary>
		public async Task<DataResponse<CIPEnterpriseAllowPartRequestResponse>> CIPEnterprise_AllowPartRequests()
		{
			var apiCall = ApiHelpers.GetCIPEnterprise_AllowPartRequests(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				// Missing data here is reported as an empty DataFoundResponse, while the declared
				// return type is the broader DataResponse.
				return HandleDataFoundFailure<CIPEnterpriseAllowPartRequestResponse>(response.StatusCode, stream);
			}

			return new DataFoundResponse<CIPEnterpriseAllowPartRequestResponse>(JsonStreamHelpers.DeserializeJsonFromStream<CIPEnterpriseAllowPartRequestResponse>(stream));
		}

		/// <summary>
		/// This service is CIP Enterprise's equivalent to the traditional CIP's "Download" feature. Instead of 
		/// immediately returning ECAD file data to the caller though, it makes a part request to a supported
		/// manufacturer (asynchronously). The manufacturer can choose whether or not to honor the request myriad
		/// ways - usually approving or denying it (and optionally, going on to send it following approval) after
		/// verifying the requestor's company information. In addition to being useful when the actual archive is
		/// not yet available in our database, another key difference is that this service can be treated as an
		/// idempotent function (so long as the manufacturer supports it.) This means that it can be safely called
		/// over and over in response to the user clicking the "Download" button without worry of successive
		/// archives being created server side. Like its traditional sibling, this service requires a successful
		/// prior call to Search CIP.
		/// </summary>
		public async Task<BaseResponse> CIPEnterprise_RequestPart(CIPEnterprisePartRequest args)
		{
			var apiCall = ApiHelpers.PostCIPEnterprise_RequestPart(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleFailure(response.StatusCode, stream);
			}

			return new BaseResponse();
		}

		/// <summary>
		/// This service is the CIP Enterprise version of the main product's quick search.
		/// It functions nearly identically to the CIP "Search" call
		/// </summary>
		public async Task<DataResponse<CIPEnterpriseSearchResponse>> CIPEnterprise_Search(string partNumber, string mfr)
		{
			var apiCall = await ApiHelpers.GetCIPEnterprise_Search(m_RemoteServiceBaseUrl, partNumber, mfr);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				// A 404 from the enterprise search yields an empty result rather than a
				// NotFoundApiException.
				return HandleDataFoundFailure<CIPEnterpriseSearchResponse>(response.StatusCode, stream);
			}

			return new DataFoundResponse<CIPEnterpriseSearchResponse>(JsonStreamHelpers.DeserializeJsonFromStream<CIPEnterpriseSearchResponse>(stream));
		}

		/// <summary>
		/// This service returns data that can be used to export function libraries.
		/// Returns a string containing inline XML
		/// </summary>
		public async Task<DataFoundResponse<string>> CIPEnterprise_Export(CIPEnterpriseExportRequest args)
		{
			var apiCall = ApiHelpers.PostCIPEnterprise_Export(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<string>(response.StatusCode, stream);
			}

			// The export reply is a JSON string literal, so deserializing it strips the quotes and
			// escaping and leaves the inline XML as text.
			return new DataFoundResponse<string>(JsonStreamHelpers.DeserializeJsonFromStream<string>(stream));
		}

		/// <summary>
		/// This service returns data used for the Data Feeds "Recent downloads" feature
		/// </summary>
		public async Task<DataResponse<RecentDownloadResponse>> DataFeed_RecentDownloads(int limit, Guid? mfrUniqueId)
		{
			var apiCall = await ApiHelpers.GetDataFeed_RecentDownloads(m_RemoteServiceBaseUrl, limit, mfrUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<RecentDownloadResponse>(response.StatusCode, stream);
			}

			// A DataFoundResponse is returned through a DataResponse signature, which compiles
			// because it derives from DataResponse. Failures still go through HandleDataFailure,
			// so here a 404 is an error, not "no data".
			return new DataFoundResponse<RecentDownloadResponse>(JsonStreamHelpers.DeserializeJsonFromStream<RecentDownloadResponse>(stream));
		}

		/// <summary>
		/// This service returns data used for the Data Feeds "Top downloads" feature
		/// </summary>
		public async Task<DataResponse<AggregateDownloadResponse>> DataFeed_TopDownloads(int limit, int previousDays, Guid? mfrUniqueId)
		{
			var apiCall = await ApiHelpers.GetDataFeed_TopDownloads(m_RemoteServiceBaseUrl, limit, previousDays, mfrUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<AggregateDownloadResponse>(response.StatusCode, stream);
			}

			return new DataFoundResponse<AggregateDownloadResponse>(JsonStreamHelpers.DeserializeJsonFromStream<AggregateDownloadResponse>(stream));
		}

		/// <summary>
		/// This service returns data used for the Data Feeds "Reference designs" feature
		/// </summary>
		public async Task<DataResponse<ReferenceDesignsResponse>> DataFeed_ReferenceDesigns(int limit, Guid? mfrUniqueId, List<int> fileFormatIds, bool? requireAllFileFormats)
		{
			var apiCall = await ApiHelpers.GetDataFeed_ReferenceDesigns(m_RemoteServiceBaseUrl, limit, mfrUniqueId, fileFormatIds, requireAllFileFormats);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<ReferenceDesignsResponse>(response.StatusCode, stream);
			}

			return new DataFoundResponse<ReferenceDesignsResponse>(JsonStreamHelpers.DeserializeJsonFromStream<ReferenceDesignsResponse>(stream));
		}

		/// <summary>
		/// This service returns a list of formats that the caller is authorized to export the given part into. 
		/// </summary>
		public async Task<DataResponse<IEnumerable<ExportFormatResponse>>> Export_Formats(Guid partUniqueId)
		{
			var apiCall = await ApiHelpers.GetExport_Formats(m_RemoteServiceBaseUrl, partUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<IEnumerable<ExportFormatResponse>>(response.StatusCode, stream);
			}

			return new DataResponse<IEnumerable<ExportFormatResponse>>(JsonStreamHelpers.DeserializeJsonFromStream<IEnumerable<ExportFormatResponse>>(stream));
		}

		/// <summary>
		/// This service returns a list of options that are required to generate a file in a specific format
		/// </summary>
		public async Task<DataResponse<IEnumerable<ExportOptionResponse>>> Export_Options()
		{
			var apiCall = ApiHelpers.GetExport_Options(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<IEnumerable<ExportOptionResponse>>(response.StatusCode, stream);
			}

			return new DataResponse<IEnumerable<ExportOptionResponse>>(JsonStreamHelpers.DeserializeJsonFromStream<IEnumerable<ExportOptionResponse>>(stream));
		}

		/// <summary>
		/// This service returns a download of the formatted component
		/// </summary>
		public async Task<DataFoundResponse<Stream>> Export_Export(ExportRequest args)
		{
			var apiCall = ApiHelpers.PostExport_Export(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			if (!response.IsSuccessStatusCode)
			{
				// Same contract as CIP_Download: a 404 means no data, and other failures throw.
				if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
				{
					return new DataFoundResponse<Stream>();
				}

				response.EnsureSuccessStatusCode();
			}

			return new DataFoundResponse<Stream>(await response.Content.ReadAsStreamAsync());
		}

		/// <summary>
		/// This service returns the encoded format that is in the request. WebGL does not allow for throwing
		/// errors during a download attempt. This will remain open for WebGL users.
		/// </summary>
		public async Task<DataFoundResponse<string>> Export_ExportEncoded(ExportRequest args)
		{
			var apiCall = ApiHelpers.PostExport_ExportEncoded(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<string>(response.StatusCode, stream);
			}

			// The encoded export comes back as a JSON string rather than a file stream, so
			// failures can be reported as data instead of being thrown mid-download.
			return new DataFoundResponse<string>(JsonStreamHelpers.DeserializeJsonFromStream<string>(stream));
		}

		/// <summary>
		/// This service returns a reference design in the specified format, if available.
		/// </summary>
		public async Task<DataFoundResponse<Stream>> Export_ReferenceDesign(ReferenceDesignRequest args)
		{
			var apiCall = ApiHelpers.PostExport_ReferenceDesign(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			if (!response.IsSuccessStatusCode)
			{
				// Same contract: a missing reference design gives an empty result, and other
				// failure statuses throw HttpRequestException.
				if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
				{
					return new DataFoundResponse<Stream>();
				}

				response.EnsureSuccessStatusCode();
			}

			return new DataFoundResponse<Stream>(await response.Content.ReadAsStreamAsync());
		}

		/// <summary>
		/// This service returns the encoded format that is in the request. WebGL does not allow for throwing
		/// errors during a download attempt. This will remain open for WebGL users.
		/// </summary>
		public async Task<DataFoundResponse<string>> Export_ReferenceDesignEncoded(ReferenceDesignRequest args)
		{
			var apiCall = ApiHelpers.PostExport_ReferenceDesignEncoded(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<string>(response.StatusCode, stream);
			}

			return new DataFoundResponse<string>(JsonStreamHelpers.DeserializeJsonFromStream<string>(stream));
		}

		/// <summary>
		/// This service returns the full PELVARA Binary format for a given part.
		/// </summary>
		/// <param name="partUniqueId"></param>
		/// <returns></returns>
		public async Task<DataFoundResponse<Stream>> Export_DownloadBXL(Guid partUniqueId)
		{
			var apiCall = await ApiHelpers.GetExport_DownloadBxl(m_RemoteServiceBaseUrl, partUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			// The request uses ResponseHeadersRead, so the file body streams to the caller instead
			// of being buffered in memory first. The returned stream must be disposed, and a
			// failed response is disposed here, as its body is never read.
			if (!response.IsSuccessStatusCode)
			{
				response.Dispose();
				// A part with no binary file gives an empty DataFoundResponse rather than an
				// error.
				if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
				{
					return new DataFoundResponse<Stream>();
				}

				response.EnsureSuccessStatusCode();
			}

			return new DataFoundResponse<Stream>(await response.Content.ReadAsStreamAsync());
		}

		/// <summary>
		/// This endpoint is used to create a format output using a full PELVARA Binary file.
		/// </summary>
		public async Task<DataFoundResponse<Stream>> Export_ExportBXL(Guid partUniqueId, int exportFormatId, string filename, Stream fileStream)
		{
			var apiCall = ApiHelpers.PostExport_ExportBXL(m_RemoteServiceBaseUrl);

			// The form fields "bxl_file", "part_uid" and "export_format_id" are named by the
			// server contract, so renaming any of them breaks the upload. The Guid is written in
			// its default "D" format.
			var httpContent = new MultipartFormDataContent()
			{
				{ new StreamContent(fileStream), "bxl_file", filename },
				{ new StringContent($"{partUniqueId}"), "part_uid" },
				{ new StringContent($"{exportFormatId}"), "export_format_id" }
			};
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			// The body is read before the status check so that the same stream can go either to
			// failure parsing or to the caller.
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<Stream>(response.StatusCode, stream);
			}

			response.EnsureSuccessStatusCode();
			// On success the raw export output is returned as a stream. The caller must dispose
			// it.
			return new DataFoundResponse<Stream>(stream);
		}

		/// <summary>
		/// This service returns the part details for a specific part
		/// </summary>
		public async Task<DataFoundResponse<PartDetailsResult>> Parts_PartDetails(Guid partUniqueId, PreviewRequired? includePreviews)
		{
			var apiCall = await ApiHelpers.GetParts_PartDetails(m_RemoteServiceBaseUrl, partUniqueId, includePreviews);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<PartDetailsResult>(response.StatusCode, stream);
			}

			return new DataFoundResponse<PartDetailsResult>(JsonStreamHelpers.DeserializeJsonFromStream<PartDetailsResult>(stream));
		}

		/// <summary>
		/// This service will return a part_uid for a manufacturer and a manufacturer part number.
		/// </summary>
		public async Task<DataResponse<FindPartResponse>> Parts_FindPart(string mfr, string mpn)
		{
			var apiCall = await ApiHelpers.GetParts_FindPart(m_RemoteServiceBaseUrl, mfr, mpn);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<FindPartResponse>(response.StatusCode, stream);
			}

			return new DataResponse<FindPartResponse>(JsonStreamHelpers.DeserializeJsonFromStream<FindPartResponse>(stream));
		}

		/// <summary>
		/// This service will return a part_uid for a manufacturer and a manufacturer part number. This is basically an array
		/// version of the FindPart endpoint.
		/// </summary>
		public async Task<DataResponse<List<FindPartsResponse>>> Parts_FindParts(FindPartsRequest args)
		{
			var apiCall = ApiHelpers.PostParts_FindParts(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<List<FindPartsResponse>>(response.StatusCode, stream);
			}

			return new DataResponse<List<FindPartsResponse>>(JsonStreamHelpers.DeserializeJsonFromStream<List<FindPartsResponse>>(stream));
		}

		/// <summary>
		/// This service allows a search for parts found on LormeVik. This service in not to be used for part history
		/// tracking. Use the CIPKeywordSearch endpoint as it utilizes our part history service and will catch and save parts as
		/// it indexes them from the data that's returned from this service.
		/// </summary>
		public async Task<DataResponse<SearchResponse>> Parts_Search(string query, bool? exactOnly, int? start, int? limit)
		{
			var apiCall = await ApiHelpers.GetParts_Search(m_RemoteServiceBaseUrl, query, exactOnly, start, limit);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<SearchResponse>(response.StatusCode, stream);
			}

			return new DataResponse<SearchResponse>(JsonStreamHelpers.DeserializeJsonFromStream<SearchResponse>(stream));
		}

		/// <summary>
		/// This service returns a encoded symbol preview image
		/// </summary>
		public async Task<DataResponse<string>> Parts_PreviewSymbol(Guid partUniqueId, int? partNumber, string type)
		{
			var apiCall = await ApiHelpers.GetParts_PreviewSymbol(m_RemoteServiceBaseUrl, partUniqueId, partNumber, type);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<string>(response.StatusCode, stream);
			}

			// The preview image arrives as an encoded JSON string. The caller decodes it.
			return new DataResponse<string>(JsonStreamHelpers.DeserializeJsonFromStream<string>(stream));
		}

		/// <summary>
		/// This service returns an encoded footprint preview image
		/// </summary>
		public async Task<DataResponse<string>> Parts_PreviewFootprint(Guid partUniqueId, string name, string type)
		{
			var apiCall = await ApiHelpers.GetParts_PreviewFootprint(m_RemoteServiceBaseUrl, partUniqueId, name, type);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<string>(response.StatusCode, stream);
			}

			return new DataResponse<string>(JsonStreamHelpers.DeserializeJsonFromStream<string>(stream));
		}

		/// <summary>
		/// This service returns the 3D preview of a part
		/// </summary>
		public async Task<DataResponse<ThreeDPreviewResponse>> Parts_PreviewThreeD(Guid partUniqueId)
		{
			var apiCall = await ApiHelpers.GetParts_PreviewThreeD(m_RemoteServiceBaseUrl, partUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<ThreeDPreviewResponse>(response.StatusCode, stream);
			}

			return new DataResponse<ThreeDPreviewResponse>(JsonStreamHelpers.DeserializeJsonFromStream<ThreeDPreviewResponse>(stream));
		}

		/// <summary>
		/// This service returns a list of manufacturers
		/// </summary>
		public async Task<DataResponse<IEnumerable<ManufacturerResult>>> Parts_GetManufacturers()
		{
			var apiCall = ApiHelpers.GetParts_Manufacturers(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<IEnumerable<ManufacturerResult>>(response.StatusCode, stream);
			}

			return new DataResponse<IEnumerable<ManufacturerResult>>(JsonStreamHelpers.DeserializeJsonFromStream<IEnumerable<ManufacturerResult>>(stream));
		}

		/// <summary>
		/// This service will return a list of parts. Each part will contain information outlining which file formats are available.
		/// </summary>
		public async Task<DataResponse<PartSearchResponse>> Parts_PartSearch(string query, Guid? mfrUniqueId, int? start, int? limit)
		{
			var apiCall = await ApiHelpers.GetParts_PartsSearch(m_RemoteServiceBaseUrl, query, mfrUniqueId, start, limit);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<PartSearchResponse>(response.StatusCode, stream);
			}

			return new DataResponse<PartSearchResponse>(JsonStreamHelpers.DeserializeJsonFromStream<PartSearchResponse>(stream));
		}

		/// <summary>
		/// This service returns consent info for all applicable consent types for all parts under a manufacturer
		/// </summary>
		public async Task<DataResponse<List<ConsentViewModel>>> User_ReferenceDesignConsentInfo(Guid mfrUniqueId)
		{
			var apiCall = await ApiHelpers.GetUser_ReferenceDesignConsentInfo(m_RemoteServiceBaseUrl, mfrUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<List<ConsentViewModel>>(response.StatusCode, stream);
			}

			// The signature is DataResponse, but both paths produce a DataFoundResponse. A 404
			// means the manufacturer has no consent data and carries no exception.
			return new DataFoundResponse<List<ConsentViewModel>>(JsonStreamHelpers.DeserializeJsonFromStream<List<ConsentViewModel>>(stream));
		}

		/// <summary>
		/// This service returns consent info for all applicable consent types for a specific part number
		/// </summary>
		public async Task<DataResponse<List<ConsentViewModel>>> User_PartConsentInfo(Guid partUniqueId)
		{
			var apiCall = await ApiHelpers.GetUser_PartConsentInfo(m_RemoteServiceBaseUrl, partUniqueId);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFoundFailure<List<ConsentViewModel>>(response.StatusCode, stream);
			}

			return new DataFoundResponse<List<ConsentViewModel>>(JsonStreamHelpers.DeserializeJsonFromStream<List<ConsentViewModel>>(stream));
		}

		/// <summary>
		/// This service updates the consent status for the user sent in the currently authorized request.
		/// </summary>
		public async Task<BaseResponse> User_UpdateConsentStatus(UpdateConsentRequest args)
		{
			var apiCall = ApiHelpers.PostUser_UpdateConsentStatus(m_RemoteServiceBaseUrl);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleFailure(response.StatusCode, stream);
			}

			return new BaseResponse();
		}

		/// <summary>
		/// This service returns the subscription type for the currently authorized user. If the user has one subscription,
		/// this sample client is implemented to make that subscription the current usage. If the user has multiple subscriptions,
		/// the service will return just the first subscription. See the service below (User/Subscriptions) to get the full
		/// array if [SubscriptionGuid] is an empty value, and to provide a means for the user to select a subscription if they have
		/// more than one.
		/// </summary>
		public async Task<DataFoundResponse<SubscriptionResponse>> User_SubscriptionInUse()
		{
			var apiCall = ApiHelpers.GetUser_SubscriptionInUse(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				// A 404 here means the user has no subscription in use, and it gives an empty
				// result rather than an error.
				return HandleDataFoundFailure<SubscriptionResponse>(response.StatusCode, stream);
			}

			return new DataFoundResponse<SubscriptionResponse>(JsonStreamHelpers.DeserializeJsonFromStream<SubscriptionResponse>(stream));
		}

		/// <summary>
		/// This service returns the subscription array for the currently authorized user. This is basically the same
		/// as the endpoint User/SubscriptionInUse, but returns an array of all subscriptions instead of the first in the sequence.
		/// </summary>
		public async Task<DataResponse<SubscriptionsResponse>> User_Subscriptions()
		{
			var apiCall = ApiHelpers.GetUser_Subscriptions(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<SubscriptionsResponse>(response.StatusCode, stream);
			}

			return new DataResponse<SubscriptionsResponse>(JsonStreamHelpers.DeserializeJsonFromStream<SubscriptionsResponse>(stream));
		}

		/// <summary>
		/// This service returns a list of all saved parts for the logged in user and subscription iD.
		/// </summary>
		public async Task<DataResponse<SavedPartsResponse>> User_SavedParts()
		{
			var apiCall = ApiHelpers.GetUser_SavedParts(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<SavedPartsResponse>(response.StatusCode, stream);
			}

			return new DataResponse<SavedPartsResponse>(JsonStreamHelpers.DeserializeJsonFromStream<SavedPartsResponse>(stream));
		}

		/// <summary>
		/// This service deletes a saved part for the logged in user and subscription iD.
		/// </summary>
		public async Task<BaseResponse> User_DeleteSavedPart(Guid partUniqueId)
		{
			var apiCall = await ApiHelpers.DeleteUser_DeleteSavedPart(m_RemoteServiceBaseUrl, partUniqueId);
			// The delete is sent as a POST with no body, so the server matches the request by the
			// URL that carries the part id.
			var response = await m_HttpClient.PostAsync(apiCall, null);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleFailure(response.StatusCode, stream);
			}

			return new BaseResponse();
		}

		/// <summary>
		/// This service returns the user's DigiKey auth information
		/// </summary>
		public async Task<DataResponse<DigiKeyAuthInfoResponse>> User_DigiKeyAuthInfo()
		{
			var apiCall = ApiHelpers.GetUser_DigiKeyAuthInfo(m_RemoteServiceBaseUrl);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<DigiKeyAuthInfoResponse>(response.StatusCode, stream);
			}

			return new DataResponse<DigiKeyAuthInfoResponse>(JsonStreamHelpers.DeserializeJsonFromStream<DigiKeyAuthInfoResponse>(stream));
		}

		/// <summary>
		/// This service determines if the list name being requested is a valid list name for DigiKey.
		/// </summary>
		public async Task<DataResponse<DigiKeyIsValidItem>> User_DigiKeyMyListsIsListNameValid(string listName)
		{
			var apiCall = await ApiHelpers.GetUser_DigiKeyMyListsIsListNameValid(m_RemoteServiceBaseUrl, listName);
			var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<DigiKeyIsValidItem>(response.StatusCode, stream);
			}

			return new DataResponse<DigiKeyIsValidItem>(JsonStreamHelpers.DeserializeJsonFromStream<DigiKeyIsValidItem>(stream));
		}

		/// <summary>
		/// This service creates a new list version.
		/// </summary>
		public async Task<DataResponse<DigiKeyMyListItem>> User_DigiKeyMyListsCreateList(string listName, IEnumerable<DigiKeyMyListsPartArg> args)
		{
			var apiCall = await ApiHelpers.PostUser_DigiKeyMyListsCreateList(m_RemoteServiceBaseUrl, listName);
			// The list name goes in the URL, while the parts are sent as a JSON array in the body.
			// A null args is serialized as JSON null.
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<DigiKeyMyListItem>(response.StatusCode, stream);
			}

			return new DataResponse<DigiKeyMyListItem>(JsonStreamHelpers.DeserializeJsonFromStream<DigiKeyMyListItem>(stream));
		}

		/// <summary>
		/// This service creates a new list version that can be saved at DigiKey in a list.
		/// </summary>
		public async Task<DataResponse<DigiKeyMyListItem>> User_DigiKeyMyListsCreateRevision(string listId, IEnumerable<DigiKeyMyListsPartArg> args)
		{
			var apiCall = await ApiHelpers.PostUser_DigiKeyMyListsCreateRevision(m_RemoteServiceBaseUrl, listId);
			var httpContent = new StringContent(JsonConvert.SerializeObject(args), Encoding.UTF8, "application/json");
			var response = await m_HttpClient.PostAsync(apiCall, httpContent);
			var stream = await response.Content.ReadAsStreamAsync();
			if (!response.IsSuccessStatusCode)
			{
				return HandleDataFailure<DigiKeyMyListItem>(response.StatusCode, stream);
			}

			return new DataResponse<DigiKeyMyListItem>(JsonStreamHelpers.DeserializeJsonFromStream<DigiKeyMyListItem>(stream));
		}

		/// <summary>
		/// This service deletes an existing VL Request.
		/// </summary>
		public async Task<BaseResponse> VLS_DeleteRequest(string requestId)
		{
			try
			{
				// The request URL comes from the helper named for getting a request. The delete
				// differs from a fetch only by using DELETE.
				var apiCall = await ApiHelpers.VLS_GetRequest(m_RemoteServiceBaseUrl, requestId);
				var response = await m_HttpClient.DeleteAsync(apiCall);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					// This uses HandleDataFailure rather than HandleDataFoundFailure, so a 404
					// here is reported as a NotFoundApiException, not as an empty success. The
					// DataResponse<BaseResponse> it builds is returned as the BaseResponse it
					// derives from.
					return HandleDataFailure<BaseResponse>(response.StatusCode, stream);
				}

				return new BaseResponse();
			}
			catch (Exception ex)
			{
				return new BaseResponse(ex);
			}
		}

		/// <summary>
		/// This service get an existing VL Request based on the request Id that was returned when the request was created
		/// </summary>
		public async Task<DataResponse<VLSDetailsResponse>> VLS_GetRequest(string requestId)
		{
			try
			{
				var apiCall = await ApiHelpers.VLS_GetRequestDetails(m_RemoteServiceBaseUrl, requestId);
				var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					return HandleDataFoundFailure<VLSDetailsResponse>(response.StatusCode, stream);
				}

				// Success and a 404 both give a DataFoundResponse. Check HasData before reading
				// the details.
				return new DataFoundResponse<VLSDetailsResponse>(JsonStreamHelpers.DeserializeJsonFromStream<VLSDetailsResponse>(stream));
			}
			catch (Exception ex)
			{
				return new DataFoundResponse<VLSDetailsResponse>(ex);
			}
		}

		/// <summary>
		/// This service is used to add a VL request based on a set of parameters. The endpoint returns the requestID that was generated for future use.
		/// </summary>
		public async Task<DataResponse<string>> VLS_AddRequest(VLSAddRequest request)
		{
			try
			{
				var apiCall = ApiHelpers.VLS_AddRequest(m_RemoteServiceBaseUrl);
				var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
				var response = await m_HttpClient.PostAsync(apiCall, httpContent);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					return HandleDataFoundFailure<string>(response.StatusCode, stream);
				}

				// The new request id arrives as a JSON string and is returned unquoted.
				return new DataFoundResponse<string>(JsonStreamHelpers.DeserializeJsonFromStream<string>(stream));
			}
			catch (Exception ex)
			{
				// This returns the plain DataResponse, not a DataFoundResponse, so callers that
				// test for DataFoundResponse see a different type on exceptions than on HTTP
				// failures.
				return new DataResponse<string>(ex);
			}
		}

		/// <summary>
		/// This service is used to update an existing VL request.
		/// </summary>
		public async Task<BaseResponse> VLS_UpdateRequest(VLSUpdateRequest request)
		{
			try
			{
				var apiCall = ApiHelpers.VLS_UpdateRequest(m_RemoteServiceBaseUrl);
				var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
				var response = await m_HttpClient.PostAsync(apiCall, httpContent);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					// As in VLS_DeleteRequest, a 404 is reported as a NotFoundApiException.
					return HandleDataFailure<BaseResponse>(response.StatusCode, stream);
				}

				return new BaseResponse();
			}
			catch (Exception ex)
			{
				return new BaseResponse(ex);
			}
		}

		/// <summary>
		/// This service searches for part requests based on the provided search criteria. Results are limited to the users' permissions for which requests they should be able to see.
		/// </summary>
		public async Task<DataResponse<VLSSearchResponse>> VLS_SearchRequests(VLSSearchRequest request)
		{
			try
			{
				// All search criteria are turned into query parameters by the helper, so nothing
				// is sent in a body.
				var apiCall = await ApiHelpers.VLS_SearchRequests(m_RemoteServiceBaseUrl, request);
				var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					return HandleDataFoundFailure<VLSSearchResponse>(response.StatusCode, stream);
				}

				return new DataFoundResponse<VLSSearchResponse>(JsonStreamHelpers.DeserializeJsonFromStream<VLSSearchResponse>(stream));
			}
			catch (Exception ex)
			{
				return new DataResponse<VLSSearchResponse>(ex);
			}
		}

		/// <summary>
		/// This service can be used to upload additional files to the VL request ticket.
		/// </summary>
		public async Task<BaseResponse> VLS_AddAttachment(string requestId, string filename, Stream attachmentStream)
		{
			try
			{
				var apiCall = ApiHelpers.VLS_AddAttachment(m_RemoteServiceBaseUrl);

				// Disposing this multipart content also disposes the attachment stream wrapped
				// inside it, because StreamContent takes ownership of the stream it is given.
				var httpContent = new MultipartFormDataContent()
				{
					{ new StreamContent(attachmentStream), "attachmentStream", Path.GetFileName(filename) },
					{ new StringContent(requestId), "requestId" }
				};

				var response = await m_HttpClient.PostAsync(apiCall, httpContent);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					// HandleFailure yields a plain BaseResponse that carries a
					// NotFoundApiException or InternalServerApiException, chosen by the ErrorId in
					// the body.
					return HandleFailure(response.StatusCode, stream);
				}

				return new BaseResponse();
			}
			catch (Exception ex)
			{
				return new BaseResponse(ex);
			}
		}

		/// <summary>
		/// This service can be used to download attachment files for a VL Request
		/// </summary>
		public async Task<DataResponse<Stream>> VLS_GetAttachment(VLSAttachmentRequest request)
		{
			try
			{
				// Both ids come from the request object. A null request throws a
				// NullReferenceException here, which the surrounding catch turns into a failed
				// response.
				var apiCall = await ApiHelpers.VLS_Attachment(m_RemoteServiceBaseUrl, request.RequestId, request.AttachmentId);
				var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					// A 404 gives an empty DataFoundResponse, so a missing attachment looks like
					// "no data" rather than an error. The error body is read as JSON, not as file
					// bytes.
					return HandleDataFoundFailure<Stream>(response.StatusCode, stream);
				}

				// The response stream is handed to the caller unread and still open. The caller
				// owns it and must dispose it once the attachment has been copied.
				return new DataFoundResponse<Stream>(stream);
			}
			catch (Exception ex)
			{
				// The catch returns a DataResponse, while both the success and failure paths
				// return a DataFoundResponse.
				return new DataResponse<Stream>(ex);
			}
		}

		/// <summary>
		/// This service returns the details of an attachment file for a VL Request
		/// </summary>
		public async Task<DataResponse<VLSAttachmentResponse>> VLS_GetAttachmentDetails(VLSAttachmentRequest request)
		{
			try
			{
				var apiCall = await ApiHelpers.VLS_AttachmentDetails(m_RemoteServiceBaseUrl, request.RequestId, request.AttachmentId);
				var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					return HandleDataFoundFailure<VLSAttachmentResponse>(response.StatusCode, stream);
				}

				return new DataFoundResponse<VLSAttachmentResponse>(JsonStreamHelpers.DeserializeJsonFromStream<VLSAttachmentResponse>(stream));
			}
			catch (Exception ex)
			{
				return new DataResponse<VLSAttachmentResponse>(ex);
			}
		}

		/// <summary>
		/// This service can be used to delete an attachment file for a VL Request
		/// </summary>
		public async Task<BaseResponse> VLS_DeleteAttachment(VLSAttachmentRequest request)
		{
			try
			{
				// The delete uses the same URL builder as the download. The two differ only by
				// HTTP verb.
				var apiCall = await ApiHelpers.VLS_Attachment(m_RemoteServiceBaseUrl, request.RequestId, request.AttachmentId);
				var response = await m_HttpClient.DeleteAsync(apiCall);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					// A 404 from this delete becomes a successful, empty DataFoundResponse, so
					// callers see no error when the attachment is already gone. Any other status
					// carries an exception. The value is returned as a BaseResponse.
					return HandleDataFoundFailure<string>(response.StatusCode, stream);
				}

				return new BaseResponse();
			}
			catch (Exception ex)
			{
				return new BaseResponse(ex);
			}
		}

		/// <summary>
		/// This service can be used to add comments to an existing VL Request.
		/// </summary>
		public async Task<BaseResponse> VLS_AddComment(VLSCommentRequest request)
		{
			try
			{
				var apiCall = ApiHelpers.VLS_AddComment(m_RemoteServiceBaseUrl);
				var httpContent = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
				var response = await m_HttpClient.PostAsync(apiCall, httpContent);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					// As in VLS_DeleteRequest, a 404 is reported as a NotFoundApiException.
					return HandleDataFailure<BaseResponse>(response.StatusCode, stream);
				}

				return new BaseResponse();
			}
			catch (Exception ex)
			{
				return new BaseResponse(ex);
			}
		}

		/// <summary>
		/// Get VLS Subscriptions
		/// </summary>
		public async Task<DataResponse<IEnumerable<VLSSubscriptionResponse>>> VLS_GetSubscriptions()
		{
			try
			{
				// A 404 means the user has no subscriptions and gives an empty DataFoundResponse.
				var apiCall = ApiHelpers.VLS_Subscriptions(m_RemoteServiceBaseUrl);
				var response = await m_HttpClient.GetAsync(apiCall, HttpCompletionOption.ResponseHeadersRead);
				var stream = await response.Content.ReadAsStreamAsync();
				if (!response.IsSuccessStatusCode)
				{
					return HandleDataFoundFailure<IEnumerable<VLSSubscriptionResponse>>(response.StatusCode, stream);
				}

				// The subscriptions come back as a JSON array. An empty array gives an empty
				// sequence, not a missing result.
				return new DataFoundResponse<IEnumerable<VLSSubscriptionResponse>>(JsonStreamHelpers.DeserializeJsonFromStream<IEnumerable<VLSSubscriptionResponse>>(stream));
			}
			catch (Exception ex)
			{
				return new DataResponse<IEnumerable<VLSSubscriptionResponse>>(ex);
			}
		}
	}
}
