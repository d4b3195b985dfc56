/*
 * Turns a base address plus typed arguments into the request address string for one endpoint of
 * the remote API; nothing here sends a request. Path-only methods append a fixed path to baseUri.
 * The async methods first collect query parameters in a list of key/value pairs, skipping optional
 * arguments that are null, then let FormUrlEncodedContent encode them and append the result after
 * '?'. That encoding happens in memory, so the awaited task does no network work. Callers pair
 * each address with their own HTTP verb and body; the Get, Post or Delete prefixes hint at the
 * verb, but nothing here enforces it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PELVARA.Api.Client.Models;
using PELVARA.Api.Client.Models.Enums;
using PELVARA.Api.Client.Models.VLS;

namespace PELVARA.Api.Client
{
    /// <summary>
    /// Stateless: every method depends only on its arguments, so they can be called concurrently
    /// and in any order. baseUri is joined to each path with a single '/', so a baseUri that ends
    /// in '/' yields a doubled slash in every address.
    /// </summary>
    public static class ApiHelpers
    {
        /// <summary>
        /// Plain path builder with no query string; baseUri is inserted exactly as given, so an
        /// empty baseUri yields just /cip/distributors.
        /// </summary>
        public static string GetCIP_Distributors(string baseUri)
        {
            return $"{baseUri}/cip/distributors";
        }

        /// <summary>
        /// Only keyword is mandatory and goes first. The optional values follow in the order they
        /// are checked below, because the list keeps insertion order and the encoder writes pairs
        /// in that order. For baseUri "api", keyword "op amp", page 2, no page size or model flag,
        /// and distributors A and B, the result is
        /// api/cip/keywordsearch?keyword=op+amp&amp;page=2&amp;distributors=A&amp;distributors=B.
        /// </summary>
        public static async Task<string> GetCIP_KeywordSearch(string baseUri, string keyword, int? page, int? pageSize, ECADModelRequired? ecadModelRequired, IEnumerable<string> distributors)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("keyword", keyword)
            };
            // A null page leaves the key out entirely rather than sending an empty value; every
            // nullable-typed argument in this class follows that pattern.
            if(page != null)
                param.Add(new KeyValuePair<string, string>("page", $"{page}"));
               
            if(pageSize != null)
                param.Add(new KeyValuePair<string, string>("page_size", $"{pageSize}"));
               
            // String interpolation writes the enum by its member name, not its numeric value, so
            // renaming a member changes what is sent.
            if(ecadModelRequired != null)
                param.Add(new KeyValuePair<string, string>("ecad_model_required", $"{ecadModelRequired}"));
               
            // Each distributor becomes its own pair under the repeated key distributors. An empty
            // collection adds nothing, and a null one is skipped before the foreach can throw.
            if(distributors is not null)
                foreach (var item in distributors)
                {
                    param.Add(new KeyValuePair<string, string>("distributors", item));
                }
            // FormUrlEncodedContent percent-encodes keys and values, turns spaces into '+', and
            // joins pairs with '&'. Reading it back as a string yields only the query, with no
            // leading '?'.
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            // The query is appended after a literal '?'. The path part is not escaped, so baseUri
            // must already be a usable address prefix.
            return $"{baseUri}/cip/keywordsearch?{queryString}";
            
        }

        /// <summary>
        /// mfr, mpn and distributor are always sent, in that order, whatever their values; dpn is
        /// added only when a distributor part number is given. For includeParametricData true the
        /// pair reads parametric_name_value_required=True, because interpolating a bool gives True
        /// or False with a capital letter.
        /// </summary>
        public static async Task<string> GetCIP_PartDetails(string baseUri, string mfr, string mpn, string distributor, string distributorPartNumber, bool? includeParametricData, PreviewRequired? includePreviews, bool? includeDistributorData)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mfr", mfr),
                new KeyValuePair<string, string>("mpn", mpn),
                new KeyValuePair<string, string>("distributor", distributor)
            };
            if(distributorPartNumber is not null)
                param.Add(new KeyValuePair<string, string>("dpn", distributorPartNumber ?? ""));
            
            if(includeParametricData != null)
                param.Add(new KeyValuePair<string, string>("parametric_name_value_required", $"{includeParametricData}"));
               
            // PreviewRequired is sent by member name, like the enum in the keyword search.
            if(includePreviews != null)
                param.Add(new KeyValuePair<string, string>("previews_required", $"{includePreviews}"));
               
            if(includeDistributorData != null)
                param.Add(new KeyValuePair<string, string>("distributor_data_required", $"{includeDistributorData}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/cip/partdetails?{queryString}";
            
        }

        /// <summary>
        /// These builders add no query string; anything the endpoint needs must come from the
        /// caller's request.
        /// </summary>
        public static string PostCIP_PartStatus(string baseUri)
        {
            return $"{baseUri}/cip/partstatus";
        }

        public static string PostCIP_Download(string baseUri)
        {
            return $"{baseUri}/cip/download";
        }

        public static string GetCIPEnterprise_AllowPartRequests(string baseUri)
        {
            return $"{baseUri}/cipenterprise/allow_part_requests";
        }

        public static string PostCIPEnterprise_RequestPart(string baseUri)
        {
            return $"{baseUri}/cipenterprise/request_part";
        }

        /// <summary>
        /// pn is always sent. mfr is added after it only when given, so a search by part number
        /// alone produces just a single pn pair.
        /// </summary>
        public static async Task<string> GetCIPEnterprise_Search(string baseUri, string partNumber, string mfr)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("pn", partNumber)
            };
            if(mfr is not null)
                param.Add(new KeyValuePair<string, string>("mfr", mfr ?? ""));
            
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/cipenterprise/search?{queryString}";
            
        }

        public static string PostCIPEnterprise_Export(string baseUri)
        {
            return $"{baseUri}/cipenterprise/export";
        }

        /// <summary>
        /// limit is a plain int and is therefore always present. mfr_uid, when given, is the Guid
        /// in its default hyphenated 36-character form.
        /// </summary>
        public static async Task<string> GetDataFeed_RecentDownloads(string baseUri, int limit, Guid? mfrUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("limit", $"{limit}")
            };
            if(mfrUniqueId != null)
                param.Add(new KeyValuePair<string, string>("mfr_uid", $"{mfrUniqueId}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/datafeed/recent_downloads?{queryString}";
            
        }

        /// <summary>
        /// limit and previous_days are both required ints and are always sent, even when zero or
        /// negative; no range is checked here.
        /// </summary>
        public static async Task<string> GetDataFeed_TopDownloads(string baseUri, int limit, int previousDays, Guid? mfrUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("limit", $"{limit}"),
                new KeyValuePair<string, string>("previous_days", $"{previousDays}")
            };
            if(mfrUniqueId != null)
                param.Add(new KeyValuePair<string, string>("mfr_uid", $"{mfrUniqueId}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/datafeed/topdownloads?{queryString}";
            
        }

        /// <summary>
        /// fileFormatIds expands to one file_format_ids pair per entry, in list order, so ids 3 and
        /// 7 give file_format_ids=3&amp;file_format_ids=7. Duplicates in the list are sent twice.
        /// </summary>
        public static async Task<string> GetDataFeed_ReferenceDesigns(string baseUri, int limit, Guid? mfrUniqueId, List<int> fileFormatIds, bool? requireAllFileFormats)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("limit", $"{limit}")
            };
            if(mfrUniqueId != null)
                param.Add(new KeyValuePair<string, string>("mfr_uid", $"{mfrUniqueId}"));
               
            if(fileFormatIds is not null)
                foreach (var item in fileFormatIds)
                {
                    param.Add(new KeyValuePair<string, string>("file_format_ids", $"{item}"));
                }
            // require_all_file_formats is added after the id list, so in the query it follows
            // every format id.
            if(requireAllFileFormats != null)
                param.Add(new KeyValuePair<string, string>("require_all_file_formats", $"{requireAllFileFormats}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/datafeed/reference_designs?{queryString}";
            
        }

        /// <summary>
        /// Export formats are looked up by the part's Guid under the key uid, while the BXL
        /// download below uses part_uuid for the same kind of value.
        /// </summary>
        public static async Task<string> GetExport_Formats(string baseUri, Guid partUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("uid", $"{partUniqueId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/export/formats?{queryString}";
            
        }

        /// <summary>
        /// The export builders that follow vary only in their path; none of them adds a query.
        /// </summary>
        public static string GetExport_Options(string baseUri)
        {
            return $"{baseUri}/export/options";
        }

        public static string PostExport_Export(string baseUri)
        {
            return $"{baseUri}/export";
        }

        public static string PostExport_ExportEncoded(string baseUri)
        {
            return $"{baseUri}/export/exportencoded";
        }

        public static string PostExport_ReferenceDesign(string baseUri)
        {
            return $"{baseUri}/export/reference_design";
        }

        public static string PostExport_ReferenceDesignEncoded(string baseUri)
        {
            return $"{baseUri}/export/reference_design_encoded";
        }

        public static string PostExport_ExportBXL(string baseUri)
        {
            return $"{baseUri}/export/bxl";
        }

        /// <summary>
        /// Shares the /export/bxl path with PostExport_ExportBXL above. Only this variant carries a
        /// query (part_uuid), so the two addresses differ by query and by the verb the caller uses,
        /// not by path.
        /// </summary>
        public static async Task<string> GetExport_DownloadBxl(string baseUri, Guid partUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("part_uuid", $"{partUniqueId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/export/bxl?{queryString}";
            
        }

        public static string GetParts_Manufacturers(string baseUri)
        {
            return $"{baseUri}/parts/manufacturers";
        }

        /// <summary>
        /// Unlike the other part builders, the path is /parts itself. The Guid goes under uid, and
        /// previews_required is added only when a PreviewRequired value is given.
        /// </summary>
        public static async Task<string> GetParts_PartDetails(string baseUri, Guid partUniqueId, PreviewRequired? includePreviews)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("uid", $"{partUniqueId}")
            };
            if(includePreviews != null)
                param.Add(new KeyValuePair<string, string>("previews_required", $"{includePreviews}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts?{queryString}";
            
        }

        /// <summary>
        /// Here null mfr and mpn are replaced with empty strings, so both keys are always present;
        /// a missing manufacturer yields a query starting mfr=&amp;mpn=.
        /// </summary>
        public static async Task<string> GetParts_FindPart(string baseUri, string mfr, string mpn)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mfr", mfr ?? ""),
                new KeyValuePair<string, string>("mpn", mpn ?? "")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts/findpart?{queryString}";
            
        }

        public static string PostParts_FindParts(string baseUri)
        {
            return $"{baseUri}/parts/findparts";
        }

        /// <summary>
        /// Pairs are written in the order q, exact_only, start, limit. start and limit accept any
        /// int, including negatives, without checks, and exact_only is sent as True or False when
        /// set.
        /// </summary>
        public static async Task<string> GetParts_Search(string baseUri, string queryText, bool? exactOnly, int? start, int? limit)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("q", queryText)
            };
            if(exactOnly != null)
                param.Add(new KeyValuePair<string, string>("exact_only", $"{exactOnly}"));
               
            if(start != null)
                param.Add(new KeyValuePair<string, string>("start", $"{start}"));
               
            if(limit != null)
                param.Add(new KeyValuePair<string, string>("limit", $"{limit}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts/search?{queryString}";
            
        }

        /// <summary>
        /// Same shape as GetParts_Search, but it filters by manufacturer under the key mfr_uuid,
        /// whereas the data-feed builders use mfr_uid for the same kind of Guid argument.
        /// </summary>
        public static async Task<string> GetParts_PartsSearch(string baseUri, string queryText, Guid? mfrUniqueId, int? start, int? limit)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("q", queryText)
            };
            if(mfrUniqueId != null)
                param.Add(new KeyValuePair<string, string>("mfr_uuid", $"{mfrUniqueId}"));
               
            if(start != null)
                param.Add(new KeyValuePair<string, string>("start", $"{start}"));
               
            if(limit != null)
                param.Add(new KeyValuePair<string, string>("limit", $"{limit}"));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts/part_search?{queryString}";
            
        }

        /// <summary>
        /// partNumber is written as decimal digits, and type is a free string passed through only
        /// with encoding; null for either leaves its key out.
        /// </summary>
        public static async Task<string> GetParts_PreviewSymbol(string baseUri, Guid partUniqueId, int? partNumber, string type)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("uid", $"{partUniqueId}")
            };
            if(partNumber != null)
                param.Add(new KeyValuePair<string, string>("part_number", $"{partNumber}"));
               
            if(type is not null)
                param.Add(new KeyValuePair<string, string>("type", type));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts/preview?{queryString}";
            
        }

        /// <summary>
        /// name and type are both optional strings. A null leaves its key out, but an empty string
        /// is still sent as a key with an empty value.
        /// </summary>
        public static async Task<string> GetParts_PreviewFootprint(string baseUri, Guid partUniqueId, string name, string type)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("uid", $"{partUniqueId}")
            };
            if(name is not null)
                param.Add(new KeyValuePair<string, string>("name", name ?? ""));
            
            if(type is not null)
                param.Add(new KeyValuePair<string, string>("type", type));
               
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts/footprint?{queryString}";
            
        }

        /// <summary>
        /// Only the part Guid is needed for this address, sent under uid.
        /// </summary>
        public static async Task<string> GetParts_PreviewThreeD(string baseUri, Guid partUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("uid", $"{partUniqueId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/parts/threed?{queryString}";
            
        }

        /// <summary>
        /// The two consent lookups key on different things: a manufacturer Guid under mfr_uuid
        /// here, and a part Guid under part_uuid in the next method.
        /// </summary>
        public static async Task<string> GetUser_ReferenceDesignConsentInfo(string baseUri, Guid mfrUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("mfr_uuid", $"{mfrUniqueId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/user/ref_des_consent_info?{queryString}";
            
        }

        public static async Task<string> GetUser_PartConsentInfo(string baseUri, Guid partUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("part_uuid", $"{partUniqueId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/user/part_consent_info?{queryString}";
            
        }

        public static string PostUser_UpdateConsentStatus(string baseUri)
        {
            return $"{baseUri}/user/update_consent_status";
        }

        public static string GetUser_SubscriptionInUse(string baseUri)
        {
            return $"{baseUri}/user/subscription_in_use";
        }

        public static string GetUser_Subscriptions(string baseUri)
        {
            return $"{baseUri}/user/subscriptions";
        }

        public static string GetUser_SavedParts(string baseUri)
        {
            return $"{baseUri}/user/saved_parts";
        }

        public static string GetUser_DigiKeyAuthInfo(string baseUri)
        {
            return $"{baseUri}/user/digikey/auth_info";
        }

        /// <summary>
        /// listName is sent as given, with spaces and symbols escaped by the encoder; "My List"
        /// becomes list_name=My+List.
        /// </summary>
        public static async Task<string> GetUser_DigiKeyMyListsIsListNameValid(string baseUri, string listName)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("list_name", listName)
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/user/digikey/mylists/is_name_valid?{queryString}";
            
        }

        /// <summary>
        /// Although the name says post, the list name travels in the query string of the address,
        /// not in a body built here.
        /// </summary>
        public static async Task<string> PostUser_DigiKeyMyListsCreateList(string baseUri, string listName)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("list_name", listName)
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/user/digikey/mylists/create_list?{queryString}";
            
        }

        /// <summary>
        /// list_id is taken as a string and sent unchanged apart from encoding; no format is
        /// checked.
        /// </summary>
        public static async Task<string> PostUser_DigiKeyMyListsCreateRevision(string baseUri, string listId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("list_id", listId)
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/user/digikey/mylists/create_revision?{queryString}";
            
        }

        /// <summary>
        /// The saved part to delete is identified only by uid in the address.
        /// </summary>
        public static async Task<string> DeleteUser_DeleteSavedPart(string baseUri, Guid partUniqueId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("uid", $"{partUniqueId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/user/delete_saved_part?{queryString}";
            
        }

        /// <summary>
        /// Shares /vls/requests with VLS_SearchRequests below; a single request is selected by
        /// request_id. A null id is mapped to an empty value, so the key is always present.
        /// </summary>
        public static async Task<string> VLS_GetRequest(string baseUri, string requestId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("request_id", requestId ?? "")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/vls/requests?{queryString}";
            
        }

        /// <summary>
        /// request must not be null, because its properties are read without a check.
        /// </summary>
        public static async Task<string> VLS_SearchRequests(string baseUri, VLSSearchRequest request)
        {
            // All four keys are always sent, even when a property formats as an empty string,
            // because nothing is checked before adding. Each value takes its string-interpolation
            // form, so an enum appears by member name and a bool as True or False.
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("start", $"{request.Start}"),
                new KeyValuePair<string, string>("limit", $"{request.Limit}"),
                new KeyValuePair<string, string>("status_filter", $"{request.StatusFilter}"),
                new KeyValuePair<string, string>("request_date_filter", $"{request.RequestDateFilter}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/vls/requests?{queryString}";
            
        }

        public static string VLS_AddRequest(string baseUri)
        {
            return $"{baseUri}/vls/requests/add";
        }

        /// <summary>
        /// A null requestId becomes an empty value, and attachmentId is always written as decimal
        /// digits, so both keys appear in every address built here.
        /// </summary>
        public static async Task<string> VLS_Attachment(string baseUri, string requestId, int attachmentId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("request_id", requestId ?? ""),
                new KeyValuePair<string, string>("attachment_id", $"{attachmentId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/vls/requests/attachment?{queryString}";
            
        }

        /// <summary>
        /// Builds the same query as VLS_Attachment; only the /details suffix tells the two
        /// addresses apart.
        /// </summary>
        public static async Task<string> VLS_AttachmentDetails(string baseUri, string requestId, int attachmentId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("request_id", requestId ?? ""),
                new KeyValuePair<string, string>("attachment_id", $"{attachmentId}")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/vls/requests/attachment/details?{queryString}";
            
        }

        /// <summary>
        /// Uses the same path that VLS_Attachment queries, but with no query string.
        /// </summary>
        public static string VLS_AddAttachment(string baseUri)
        {
            return $"{baseUri}/vls/requests/attachment";
        }

        public static string VLS_AddComment(string baseUri)
        {
            return $"{baseUri}/vls/requests/comment";
        }

        /// <summary>
        /// Same key and null handling as VLS_GetRequest, under the /vls/requests/details path.
        /// </summary>
        public static async Task<string> VLS_GetRequestDetails(string baseUri, string requestId)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("request_id", requestId ?? "")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            return $"{baseUri}/vls/requests/details?{queryString}";
            
        }

        /// <summary>
        /// Path only; the update's content is left to the caller's request.
        /// </summary>
        public static string VLS_UpdateRequest(string baseUri)
        {
            return $"{baseUri}/vls/requests/update";
        }

        /// <summary>
        /// Also the base for VLS_AddSubscription, so changing this path moves both addresses.
        /// </summary>
        public static string VLS_Subscriptions(string baseUri)
        {
            return $"{baseUri}/vls/user/subscription";
        }

        /// <summary>
        /// A null subscriptionCode becomes an empty value, so subscription_code is always present.
        /// </summary>
        public static async Task<string> VLS_AddSubscription(string baseUri, string subscriptionCode)
        {
            var param = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>("subscription_code", subscriptionCode ?? "")
            };
            var formData = new FormUrlEncodedContent(param);
            var queryString = await formData.ReadAsStringAsync();
            // Reuses VLS_Subscriptions instead of repeating the literal, giving
            // baseUri/vls/user/subscription followed by ?subscription_code= and the encoded code.
            return $"{VLS_Subscriptions(baseUri)}?{queryString}";
            
        }

    }
}
