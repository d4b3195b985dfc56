// Stub (not part of the program): the part-request calls (VLS) of the stand-in part library, at
// /api/v1/vls, kept in memory: a request is added under a subscription of the settings (its id
// returned), searched (by status and date, paged), read with its comments and attachments,
// updated and deleted by the user who made it; comments and attachments (files uploaded as
// multipart form data, numbered from 1 within a request) are added to it, and attachments read
// and deleted. A new request has the status "New". The subscriptions give the requests used.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Stubs.PartLibrary
{
    public class VlsApi
    {
        private const string Root = PartLibraryApi.Root;

        private class PartRequest
        {
            public string Id;
            public string Subscription;
            public string Requestor;
            public DateTime Date;
            public JObject Fields;
            public List<(string Comment, string By, DateTime Date)> Comments = new List<(string, string, DateTime)>();
            public List<(int Id, string Name, byte[] Data, string By, DateTime Date)> Attachments = new List<(int, string, byte[], string, DateTime)>();
        }

        private static readonly string[] Editable = { "mfr_name", "mfr_pn", "request_symbol", "request_footprint", "request_3d", "priority_value" };
        private readonly StubServer m_Server;
        private readonly LibraryState m_Library;
        private readonly List<PartRequest> m_Requests = new List<PartRequest>();
        private int m_Next;

        public VlsApi(StubServer server, LibraryState library)
        {
            m_Server = server;
            m_Library = library;
            server.Map("GET", Root + "/vls/requests", Search);
            server.Map("DELETE", Root + "/vls/requests", request => WithRequest(request, request.QueryString["request_id"], r => { m_Requests.Remove(r); return Ok(); }, true));
            server.Map("POST", Root + "/vls/requests/add", Add);
            server.Map("POST", Root + "/vls/requests/update", request =>
            {
                var body = StubServer.ReadJson(request);
                return WithRequest(request, (string)body?["request_id"], r =>
                {
                    foreach (var name in Editable.Where(n => body[n] != null))
                    {
                        r.Fields[name] = body[name];
                    }

                    return Ok();
                }, true);
            });
            server.Map("GET", Root + "/vls/requests/details", request => WithRequest(request, request.QueryString["request_id"], r => Reply.Json(Details(request, r)), false));
            server.Map("POST", Root + "/vls/requests/comment", request =>
            {
                var body = StubServer.ReadJson(request);
                return WithRequest(request, (string)body?["request_id"], r =>
                {
                    r.Comments.Add(((string)body["comment"], server.User(request), DateTime.UtcNow));
                    return Ok();
                }, false);
            });
            server.Map("POST", Root + "/vls/requests/attachment", AddAttachment);
            server.Map("GET", Root + "/vls/requests/attachment", request => WithAttachment(request, (r, a) => Reply.File(a.Data), false));
            server.Map("GET", Root + "/vls/requests/attachment/details", request => WithAttachment(request, (r, a) => Reply.Json(Attachment(request, a)), false));
            server.Map("DELETE", Root + "/vls/requests/attachment", request => WithAttachment(request, (r, a) => { r.Attachments.Remove(a); return Ok(); }, true));
            server.Map("GET", Root + "/vls/user/subscription", request => Reply.Json(library.Settings.Subscriptions.Select(s =>
            {
                int used;
                lock (m_Requests)
                {
                    used = m_Requests.Count(r => r.Subscription == s.Code);
                }

                return new { subscription_code = s.Code, subscription_type = s.Name, max_requests = s.MaxRequests, used_requests = used, active = used < s.MaxRequests };
            })));
        }

        private static Reply Ok() => Reply.Json(new { });

        /// <summary>Runs the action on the request of that id, under a lock; 404 when there is none, 403 when it must be the user's own and isn't.</summary>
        private Reply WithRequest(HttpListenerRequest request, string id, Func<PartRequest, Reply> action, bool ownOnly)
        {
            lock (m_Requests)
            {
                var found = m_Requests.FirstOrDefault(r => r.Id == id);
                if (found == null)
                {
                    return Reply.Error(404, "NotFoundError", "No part request " + id);
                }

                return ownOnly && found.Requestor != m_Server.User(request)
                    ? Reply.Error(403, "ApiError", $"Part request {id} is not yours")
                    : action(found);
            }
        }

        private Reply WithAttachment(HttpListenerRequest request, Func<PartRequest, (int Id, string Name, byte[] Data, string By, DateTime Date), Reply> action, bool ownOnly) =>
            WithRequest(request, request.QueryString["request_id"], r =>
            {
                var at = r.Attachments.FindIndex(a => $"{a.Id}" == request.QueryString["attachment_id"]);
                return at < 0
                    ? Reply.Error(404, "NotFoundError", $"No attachment {request.QueryString["attachment_id"]} of part request {r.Id}")
                    : action(r, r.Attachments[at]);
            }, ownOnly);

        private Reply Add(HttpListenerRequest request)
        {
            var body = StubServer.ReadJson(request) as JObject;
            var code = (string)body?["subscription_code"];
            var subscription = m_Library.Settings.Subscriptions.FirstOrDefault(s => s.Code == code);
            if (subscription == null || string.IsNullOrWhiteSpace((string)body["mfr_name"]) || string.IsNullOrWhiteSpace((string)body["mfr_pn"]))
            {
                return Reply.Error(400, "ValidationError", subscription == null ? $"No subscription {code}" : "mfr_name and mfr_pn are required");
            }

            lock (m_Requests)
            {
                if (m_Requests.Count(r => r.Subscription == code) >= subscription.MaxRequests)
                {
                    return Reply.Error(403, "QuotaExceeded", $"Subscription {code} has no part requests left");
                }

                var added = new PartRequest { Id = $"VLS-{++m_Next:D5}", Subscription = code, Requestor = m_Server.User(request), Date = DateTime.UtcNow, Fields = body };
                m_Requests.Add(added);
                return Reply.Json(added.Id);
            }
        }

        private Reply Search(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var start = int.TryParse(query["start"], out var s) ? Math.Max(s, 0) : 0;
            var limit = int.TryParse(query["limit"], out var l) ? Math.Max(l, 0) : 10;
            var status = query["status_filter"] ?? "All";
            var since = query["request_date_filter"] == "TodaySince12" ? DateTime.UtcNow.Date : DateTime.UtcNow.AddDays(-28);
            lock (m_Requests)
            {
                // every request stays "New" here: nothing in the stand-in opens or closes one
                var hits = m_Requests.Where(r => (status == "All" || status == "New") && r.Date >= since).OrderByDescending(r => r.Date).ToList();
                return Reply.Json(new
                {
                    hits = hits.Count,
                    options = new
                    {
                        start,
                        limit,
                        include_status_new = status == "All" || status == "New",
                        include_status_open = status == "All" || status == "Open",
                        include_status_closed = status == "All" || status == "Closed",
                        request_date_filter = query["request_date_filter"]
                    },
                    results = hits.Skip(start).Take(limit).Select(r => Summary(request, r)).ToList()
                });
            }
        }

        private JObject Summary(HttpListenerRequest request, PartRequest r)
        {
            var own = r.Requestor == m_Server.User(request);
            return JObject.FromObject(new
            {
                request_id = r.Id,
                date_requested = r.Date,
                date_completed = (DateTime?)null,
                requestor = r.Requestor,
                mfr_name = (string)r.Fields["mfr_name"],
                mfr_pn = (string)r.Fields["mfr_pn"],
                alt_pns = new object[0],
                itar_restricted = (bool?)r.Fields["itar_restricted"] ?? false,
                request_symbol = (bool?)r.Fields["request_symbol"] ?? false,
                request_footprint = (bool?)r.Fields["request_footprint"] ?? false,
                request_3d = (bool?)r.Fields["request_3d"] ?? false,
                priority = (string)r.Fields["priority_value"],
                complexity = (string)null,
                status = "New",
                assignee = (string)null,
                can_edit = own,
                can_delete = own
            });
        }

        private JObject Details(HttpListenerRequest request, PartRequest r)
        {
            var details = Summary(request, r);
            details["priority_value"] = r.Fields["priority_value"];
            details["status_value"] = details["status"];
            details["notes"] = r.Fields["notes"];
            details["comments"] = JArray.FromObject(r.Comments.Select(c => new { comment = c.Comment, comment_by = c.By, create_date = c.Date }));
            details["attachments"] = JArray.FromObject(r.Attachments.Select(a => Attachment(request, a)));
            return details;
        }

        private object Attachment(HttpListenerRequest request, (int Id, string Name, byte[] Data, string By, DateTime Date) a) =>
            new { attachment_id = a.Id, upload_by = a.By, upload_date = a.Date, filename = a.Name, can_delete = a.By == m_Server.User(request) };

        private Reply AddAttachment(HttpListenerRequest request)
        {
            var form = StubServer.ReadMultipart(request);
            if (!form.TryGetValue("attachmentStream", out var file) || !form.TryGetValue("requestId", out var id))
            {
                return Reply.Error(400, "ValidationError", "attachmentStream and requestId are required");
            }

            return WithRequest(request, Encoding.UTF8.GetString(id.Data), r =>
            {
                r.Attachments.Add((r.Attachments.Select(a => a.Id).DefaultIfEmpty(0).Max() + 1, file.FileName, file.Data, m_Server.User(request), DateTime.UtcNow));
                return Ok();
            }, false);
        }
    }
}
