using System;
using System.Collections.Generic;
using System.IO;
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
	/// The calls of the online part library's API, as ApiService makes them.
	/// </summary>
	public interface IApiService
	{
		Task<DataResponse<IEnumerable<DistributorResponse>>> CIP_Distributors();
		Task<DataResponse<CIPKeywordSearchResponse>> CIP_KeywordSearch(string keyword, int? page, int? pageSize, ECADModelRequired? ecadModelRequired, IEnumerable<string> distributors);
		Task<DataFoundResponse<CIPPartDetailsResult>> CIP_PartDetails(string mfr, string mpn, string distributor, string distributorPartNumber, bool? includeParametricData, PreviewRequired? includePreviews, bool? includeDistributorData);
		Task<DataResponse<IEnumerable<CIPPartStatusResponse>>> CIP_PartStatus(CIPPartStatusRequest args);
		Task<DataFoundResponse<Stream>> CIP_Download(CIPDownloadRequest args);
		Task<DataResponse<CIPEnterpriseAllowPartRequestResponse>> CIPEnterprise_AllowPartRequests();
		Task<BaseResponse> CIPEnterprise_RequestPart(CIPEnterprisePartRequest args);
		Task<DataResponse<CIPEnterpriseSearchResponse>> CIPEnterprise_Search(string partNumber, string mfr);
		Task<DataFoundResponse<string>> CIPEnterprise_Export(CIPEnterpriseExportRequest args);
		Task<DataResponse<RecentDownloadResponse>> DataFeed_RecentDownloads(int limit, Guid? mfrUniqueId);
		Task<DataResponse<AggregateDownloadResponse>> DataFeed_TopDownloads(int limit, int previousDays, Guid? mfrUniqueId);
		Task<DataResponse<ReferenceDesignsResponse>> DataFeed_ReferenceDesigns(int limit, Guid? mfrUniqueId, List<int> fileFormatIds, bool? requireAllFileFormats);
		Task<DataResponse<IEnumerable<ExportFormatResponse>>> Export_Formats(Guid partUniqueId);
		Task<DataResponse<IEnumerable<ExportOptionResponse>>> Export_Options();
		Task<DataFoundResponse<Stream>> Export_Export(ExportRequest args);
		Task<DataFoundResponse<string>> Export_ExportEncoded(ExportRequest args);
		Task<DataFoundResponse<Stream>> Export_ReferenceDesign(ReferenceDesignRequest args);
		Task<DataFoundResponse<string>> Export_ReferenceDesignEncoded(ReferenceDesignRequest args);
		Task<DataFoundResponse<Stream>> Export_DownloadBXL(Guid partUniqueId);
		Task<DataFoundResponse<Stream>> Export_ExportBXL(Guid partUniqueId, int exportFormatId, string filename, Stream fileStream);
		Task<DataFoundResponse<PartDetailsResult>> Parts_PartDetails(Guid partUniqueId, PreviewRequired? includePreviews);
		Task<DataResponse<FindPartResponse>> Parts_FindPart(string mfr, string mpn);
		Task<DataResponse<List<FindPartsResponse>>> Parts_FindParts(FindPartsRequest args);
		Task<DataResponse<SearchResponse>> Parts_Search(string query, bool? exactOnly, int? start, int? limit);
		Task<DataResponse<string>> Parts_PreviewSymbol(Guid partUniqueId, int? partNumber, string type);
		Task<DataResponse<string>> Parts_PreviewFootprint(Guid partUniqueId, string name, string type);
		Task<DataResponse<ThreeDPreviewResponse>> Parts_PreviewThreeD(Guid partUniqueId);
		Task<DataResponse<IEnumerable<ManufacturerResult>>> Parts_GetManufacturers();
		Task<DataResponse<PartSearchResponse>> Parts_PartSearch(string query, Guid? mfrUniqueId, int? start, int? limit);
		Task<DataResponse<List<ConsentViewModel>>> User_ReferenceDesignConsentInfo(Guid mfrUniqueId);
		Task<DataResponse<List<ConsentViewModel>>> User_PartConsentInfo(Guid partUniqueId);
		Task<BaseResponse> User_UpdateConsentStatus(UpdateConsentRequest args);
		Task<DataFoundResponse<SubscriptionResponse>> User_SubscriptionInUse();
		Task<DataResponse<SubscriptionsResponse>> User_Subscriptions();
		Task<DataResponse<SavedPartsResponse>> User_SavedParts();
		Task<BaseResponse> User_DeleteSavedPart(Guid partUniqueId);
		Task<DataResponse<DigiKeyAuthInfoResponse>> User_DigiKeyAuthInfo();
		Task<DataResponse<DigiKeyIsValidItem>> User_DigiKeyMyListsIsListNameValid(string listName);
		Task<DataResponse<DigiKeyMyListItem>> User_DigiKeyMyListsCreateList(string listName, IEnumerable<DigiKeyMyListsPartArg> args);
		Task<DataResponse<DigiKeyMyListItem>> User_DigiKeyMyListsCreateRevision(string listId, IEnumerable<DigiKeyMyListsPartArg> args);
		Task<BaseResponse> VLS_DeleteRequest(string requestId);
		Task<DataResponse<VLSDetailsResponse>> VLS_GetRequest(string requestId);
		Task<DataResponse<string>> VLS_AddRequest(VLSAddRequest request);
		Task<BaseResponse> VLS_UpdateRequest(VLSUpdateRequest request);
		Task<DataResponse<VLSSearchResponse>> VLS_SearchRequests(VLSSearchRequest request);
		Task<BaseResponse> VLS_AddAttachment(string requestId, string filename, Stream attachmentStream);
		Task<DataResponse<Stream>> VLS_GetAttachment(VLSAttachmentRequest request);
		Task<DataResponse<VLSAttachmentResponse>> VLS_GetAttachmentDetails(VLSAttachmentRequest request);
		Task<BaseResponse> VLS_DeleteAttachment(VLSAttachmentRequest request);
		Task<BaseResponse> VLS_AddComment(VLSCommentRequest request);
		Task<DataResponse<IEnumerable<VLSSubscriptionResponse>>> VLS_GetSubscriptions();
	}
}
