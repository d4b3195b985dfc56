// Stub (not part of the program): the other part calls and the user calls of the stand-in part
// library, at /api/v1/parts and /api/v1/user. Parts: find a part (or several) by manufacturer and
// part number, search (part number containing the query, or equal to it when exact_only), a
// symbol or footprint preview drawn as PNG, and the part's 3D model. User, kept in memory for the
// signed-in user: consents (one per manufacturer: to be contacted by it about its parts and
// reference designs), the subscriptions of the settings with the downloads used, the parts the
// user downloaded (saved parts) and their deletion, and lists of parts (its name valid when not
// empty and not taken; a revision replaces a list's parts).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Stubs.PartLibrary
{
    public class PartsUserApi
    {
        private const string Root = PartLibraryApi.Root;
        private readonly StubServer m_Server;
        private readonly LibraryState m_Library;
        private readonly HashSet<string> m_Consents = new HashSet<string>();
        private readonly List<(string User, string Id, string Name, int Parts, DateTime Created)> m_Lists = new List<(string, string, string, int, DateTime)>();

        public PartsUserApi(StubServer server, LibraryState library)
        {
            m_Server = server;
            m_Library = library;
            server.Map("GET", Root + "/parts/findpart", request => Reply.Json(FindPart(request.QueryString["mfr"], request.QueryString["mpn"])));
            server.Map("POST", Root + "/parts/findparts", request => Reply.Json((StubServer.ReadJson(request)?["parts"]?.Children() ?? Enumerable.Empty<JToken>())
                .Select(p => new { manufacturer = (string)p["mfr"], mpn = (string)p["mpn"], part_response = FindPart((string)p["mfr"], (string)p["mpn"]) })));
            server.Map("GET", Root + "/parts/search", Search);
            server.Map("GET", Root + "/parts/preview", PreviewSymbol);
            server.Map("GET", Root + "/parts/footprint", PreviewFootprint);
            server.Map("GET", Root + "/parts/threed", ThreeD);
            server.Map("GET", Root + "/user/ref_des_consent_info", request => ConsentInfo(request, m_Library.Parts.Parts.FirstOrDefault(p => p.ManufacturerUid.ToString() == request.QueryString["mfr_uuid"])));
            server.Map("GET", Root + "/user/part_consent_info", request => ConsentInfo(request, m_Library.Find(request.QueryString["part_uuid"])));
            server.Map("POST", Root + "/user/update_consent_status", UpdateConsent);
            server.Map("GET", Root + "/user/subscription_in_use", request => library.Settings.Subscriptions.Count == 0
                ? Reply.Error(404, "NotFoundError", "No subscription")
                : Reply.Json(Subscription(request, library.Settings.Subscriptions[0])));
            server.Map("GET", Root + "/user/subscriptions", request => Reply.Json(new
            {
                user_reference_id = library.Settings.Users.Keys.ToList().IndexOf(server.User(request)) + 1,
                subscriptions = library.Settings.Subscriptions.Select(s => Subscription(request, s))
            }));
            server.Map("GET", Root + "/user/saved_parts", SavedParts);
            server.Map("POST", Root + "/user/delete_saved_part", DeleteSavedPart);
            server.Map("GET", Root + "/user/digikey/auth_info", _ => Reply.Json(new { is_logged_in = true, login_url = library.Settings.BaseUrl + "/connect/authorize" }));
            server.Map("GET", Root + "/user/digikey/mylists/is_name_valid", request => Reply.Json(new
            {
                list_name = request.QueryString["list_name"],
                is_valid = IsValidListName(server.User(request), request.QueryString["list_name"])
            }));
            server.Map("POST", Root + "/user/digikey/mylists/create_list", CreateList);
            server.Map("POST", Root + "/user/digikey/mylists/create_revision", CreateRevision);
        }

        private object FindPart(string mfr, string mpn)
        {
            var part = m_Library.Find(mfr, mpn);
            return new
            {
                exists = part != null,
                has_cad_models = part != null && (LibraryState.HasSymbol(part) || LibraryState.HasFootprint(part) || LibraryState.ThreeDModel(part) != null),
                part_data = part == null ? null : LibraryState.Describe(part)
            };
        }

        private Reply Search(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var text = (query["q"] ?? "").Trim();
            var exact = bool.TryParse(query["exact_only"], out var e) && e;
            var hits = m_Library.Parts.Parts
                .Where(p => exact ? p.Mpn.Equals(text, StringComparison.OrdinalIgnoreCase) : p.Mpn.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(p => p.Mpn, StringComparer.OrdinalIgnoreCase).ToList();
            return PartLibraryApi.Page(query, hits);
        }

        private Reply PreviewSymbol(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var symbol = m_Library.Find(query["uid"])?.Component.AttachedSymbols.FirstOrDefault(a => a.ReferencedSymbol != null &&
                (query["part_number"] == null || $"{a.PartNumber}" == query["part_number"]) && (query["type"] == null || a.AltType == query["type"]));
            return symbol == null
                ? Reply.Error(404, "NotFoundError", $"No symbol {query["part_number"]} {query["type"]} of part {query["uid"]}")
                : Reply.Json(PreviewRenderer.Render(symbol.ReferencedSymbol.ShapeObjects, symbol.ReferencedSymbol.Pins, null));
        }

        private Reply PreviewFootprint(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var part = m_Library.Find(query["uid"]);
            var pattern = part == null ? null : query["name"] == null ? part.Component.ReferencedPattern
                : part.Component.GetPatterns().FirstOrDefault(p => p != null && p.Name == query["name"]);
            return pattern == null
                ? Reply.Error(404, "NotFoundError", $"No footprint {query["name"]} of part {query["uid"]}")
                : Reply.Json(PreviewRenderer.Render(pattern.ShapeObjects, null, pattern.Pads));
        }

        private Reply ThreeD(HttpListenerRequest request)
        {
            var part = m_Library.Find(request.QueryString["uid"]);
            var model = part == null ? null : LibraryState.ThreeDModel(part);
            return model == null
                ? Reply.Error(404, "NotFoundError", "No 3D model of part " + request.QueryString["uid"])
                : Reply.Json(new { format = "step", data = System.IO.File.ReadAllBytes(model) });
        }

        /// <summary>The one consent of a manufacturer; its id is the manufacturer's place in the list + 1.</summary>
        private Reply ConsentInfo(HttpListenerRequest request, StubPart part)
        {
            if (part == null)
            {
                return Reply.Error(404, "NotFoundError", "No such manufacturer or part");
            }

            var id = ManufacturerNames().IndexOf(part.Manufacturer) + 1;
            return Reply.Json(new[]
            {
                new
                {
                    id,
                    required = true,
                    user_consented = m_Consents.Contains(m_Server.User(request) + "\n" + id),
                    text = $"I agree that {part.Manufacturer} may contact me about its parts and reference designs."
                }
            });
        }

        private List<string> ManufacturerNames() => m_Library.Parts.Parts.Select(p => p.Manufacturer).Distinct().OrderBy(m => m).ToList();

        private Reply UpdateConsent(HttpListenerRequest request)
        {
            var body = StubServer.ReadJson(request);
            var id = (int?)body?["id"] ?? 0;
            if (id < 1 || id > ManufacturerNames().Count)
            {
                return Reply.Error(404, "NotFoundError", "No consent " + id);
            }

            var key = m_Server.User(request) + "\n" + id;
            lock (m_Consents)
            {
                if ((bool?)body["user_consented"] == true)
                {
                    m_Consents.Add(key);
                }
                else
                {
                    m_Consents.Remove(key);
                }
            }

            return Reply.Json(new { });
        }

        private object Subscription(HttpListenerRequest request, StubSettings.Subscription subscription)
        {
            var user = m_Server.User(request);
            int used;
            lock (m_Library.Downloads)
            {
                used = m_Library.Downloads.Count(d => d.User == user);
            }

            return new
            {
                id = subscription.Id,
                name = subscription.Name,
                code = subscription.Code,
                max_downloads = subscription.MaxDownloads,
                used_downloads = used,
                start_date = m_Library.Started,
                expiration_date = (DateTime?)null
            };
        }

        private Reply SavedParts(HttpListenerRequest request)
        {
            var user = m_Server.User(request);
            lock (m_Library.Downloads)
            {
                return Reply.Json(new
                {
                    saved_parts = m_Library.Saved.Where(s => s.User == user).Select(s => new
                    {
                        uid = s.Uid,
                        part_uid = s.Part.Uid,
                        manufacturer = s.Part.Manufacturer,
                        mpn = s.Part.Mpn,
                        date_saved = s.Date
                    }).ToList()
                });
            }
        }

        private Reply DeleteSavedPart(HttpListenerRequest request)
        {
            var user = m_Server.User(request);
            var uid = request.QueryString["uid"];
            lock (m_Library.Downloads)
            {
                var removed = m_Library.Saved.RemoveAll(s => s.User == user && (s.Part.Uid.ToString() == uid || s.Uid.ToString() == uid));
                return removed == 0 ? Reply.Error(404, "NotFoundError", "No saved part " + uid) : Reply.Json(new { });
            }
        }

        private bool IsValidListName(string user, string name)
        {
            lock (m_Lists)
            {
                return !string.IsNullOrWhiteSpace(name) && !m_Lists.Any(l => l.User == user && l.Name.Equals(name.Trim(), StringComparison.OrdinalIgnoreCase));
            }
        }

        private Reply CreateList(HttpListenerRequest request)
        {
            var user = m_Server.User(request);
            var name = request.QueryString["list_name"];
            var parts = StubServer.ReadJson(request)?.Children().Count() ?? 0;
            lock (m_Lists)
            {
                if (!IsValidListName(user, name))
                {
                    return Reply.Error(400, "ValidationError", $"The list name \"{name}\" is empty or taken");
                }

                var list = (user, Guid.NewGuid().ToString("N"), name.Trim(), parts, DateTime.UtcNow);
                m_Lists.Add(list);
                return ListItem(list);
            }
        }

        private Reply CreateRevision(HttpListenerRequest request)
        {
            var user = m_Server.User(request);
            var id = request.QueryString["list_id"];
            var parts = StubServer.ReadJson(request)?.Children().Count() ?? 0;
            lock (m_Lists)
            {
                var at = m_Lists.FindIndex(l => l.User == user && l.Id == id);
                if (at < 0)
                {
                    return Reply.Error(404, "NotFoundError", "No list " + id);
                }

                m_Lists[at] = (user, id, m_Lists[at].Name, parts, DateTime.UtcNow);
                return ListItem(m_Lists[at]);
            }
        }

        private Reply ListItem((string User, string Id, string Name, int Parts, DateTime Created) list) => Reply.Json(new
        {
            id = list.Id,
            name = list.Name,
            url = m_Library.Settings.BaseUrl + "/mylists/" + list.Id,
            total_parts = list.Parts,
            create_date = list.Created
        });
    }
}
