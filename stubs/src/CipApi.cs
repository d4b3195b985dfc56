// Stub (not part of the program): the CIP and CIP enterprise calls of the stand-in part library,
// at /api/v1/cip and /api/v1/cipenterprise, over the parts of its folder and the distributors of
// its settings: distributors, keyword search (by part number or manufacturer, the CAD model it
// must have and the distributors to list, paged), part details (parametric data, previews and
// distributor data as asked), part status, download (the part in an export format, counted as a
// download), whether part requests are allowed (a subscription allows requests), part requests
// (of a manufacturer it has), enterprise search (exact, part number and partial matches) and
// enterprise export (the part's symbols, footprint and 3D model as XML).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Stubs.PartLibrary
{
    public class CipApi
    {
        private const string Root = PartLibraryApi.Root;
        private readonly StubServer m_Server;
        private readonly LibraryState m_Library;

        public CipApi(StubServer server, LibraryState library)
        {
            m_Server = server;
            m_Library = library;
            server.Map("GET", Root + "/cip/distributors", _ => Reply.Json(library.Settings.Distributors.Select(d => new { key = d.Key, name = d.Value })));
            server.Map("GET", Root + "/cip/keywordsearch", KeywordSearch);
            server.Map("GET", Root + "/cip/partdetails", PartDetails);
            server.Map("POST", Root + "/cip/partstatus", PartStatus);
            server.Map("POST", Root + "/cip/download", Download);
            server.Map("GET", Root + "/cipenterprise/allow_part_requests", _ => Reply.Json(new { allowed = library.Settings.Subscriptions.Any(s => s.MaxRequests > 0) }));
            server.Map("POST", Root + "/cipenterprise/request_part", RequestPart);
            server.Map("GET", Root + "/cipenterprise/search", EnterpriseSearch);
            server.Map("POST", Root + "/cipenterprise/export", EnterpriseExport);
        }

        private Reply KeywordSearch(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var keyword = (query["keyword"] ?? "").Trim();
            var distributors = query.GetValues("distributors") ?? new string[0];
            var unknown = distributors.FirstOrDefault(d => !m_Library.Settings.Distributors.ContainsKey(d));
            if (unknown != null)
            {
                return Reply.Error(400, "ValidationError", "No such distributor: " + unknown);
            }

            Func<StubPart, bool> hasModel;
            switch (query["ecad_model_required"])
            {
                case null: hasModel = _ => true; break;
                case "Symbol": hasModel = LibraryState.HasSymbol; break;
                case "Footprint": hasModel = LibraryState.HasFootprint; break;
                case "ThreeD": hasModel = p => LibraryState.ThreeDModel(p) != null; break;
                default: return Reply.Error(400, "ValidationError", "ecad_model_required is not a CAD model: " + query["ecad_model_required"]);
            }

            var hits = m_Library.Parts.Parts
                .Where(p => p.Mpn.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0 || p.Manufacturer.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                .Where(hasModel).OrderBy(p => p.Mpn, StringComparer.OrdinalIgnoreCase).ToList();
            var page = int.TryParse(query["page"], out var n) ? Math.Max(n, 1) : 1;
            var size = int.TryParse(query["page_size"], out var s) ? Math.Max(s, 1) : Math.Max(hits.Count, 1);
            return Reply.Json(new
            {
                hits = hits.Count,
                page,
                page_size = size,
                results = hits.Skip((page - 1) * size).Take(size).Select(p => Describe(p, distributors))
            });
        }

        private JObject Describe(StubPart part, ICollection<string> distributors)
        {
            var result = JObject.FromObject(LibraryState.Describe(part));
            result["distributor_part_numbers"] = JArray.FromObject(m_Library.DistributorParts(part, distributors).Select(d => d.Detail));
            return result;
        }

        private Reply PartDetails(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var distributor = m_Library.Settings.Distributors.FirstOrDefault(d => d.Key == query["distributor"] || d.Value == query["distributor"]).Key;
            // every distributor carries a part under its manufacturer part number
            var mpn = string.IsNullOrEmpty(query["mpn"]) ? query["dpn"] : query["mpn"];
            var part = m_Library.Find(query["mfr"], mpn);
            if (part == null || (!string.IsNullOrEmpty(query["distributor"]) && distributor == null))
            {
                return Reply.Error(404, "NotFoundError", $"No part {mpn} of {query["mfr"]} at {query["distributor"]}");
            }

            var pins = part.Component.ComponentPins;
            return Reply.Json(new
            {
                uid = part.Uid,
                manufacturer = part.Manufacturer,
                mpn = part.Mpn,
                parametric_data = IsTrue(query["parametric_name_value_required"])
                    ? new Dictionary<string, string>
                    {
                        ["pins"] = $"{pins.Count}",
                        ["parts"] = $"{pins.Select(p => p.PartNumber).Distinct().Count()}",
                        ["footprint"] = part.Component.ReferencedPattern?.Name
                    }
                    : null,
                preview_data = query["previews_required"] != null ? PartLibraryApi.Previews(part, query["previews_required"]) : null,
                distributor_part_numbers = IsTrue(query["distributor_data_required"])
                    ? m_Library.DistributorParts(part, distributor == null ? null : new[] { distributor }).Select(d => d.Detail)
                    : null
            });
        }

        private static bool IsTrue(string value) => bool.TryParse(value, out var b) && b;

        private Reply PartStatus(HttpListenerRequest request)
        {
            var body = StubServer.ReadJson(request);
            var keys = body?["distributors"]?.ToObject<List<string>>();
            var statuses = (body?["parts"]?.Children() ?? Enumerable.Empty<JToken>())
                .Select(p => m_Library.Find((string)p["mfr"], (string)p["mpn"])).Where(p => p != null)
                .SelectMany(p => m_Library.DistributorParts(p, keys).Select(d => new
                {
                    mfr = p.Manufacturer,
                    mpn = p.Mpn,
                    distributor = m_Library.Settings.Distributors[d.Key],
                    dpn = p.Mpn
                }));
            return Reply.Json(statuses);
        }

        private Reply Download(HttpListenerRequest request)
        {
            var body = StubServer.ReadJson(request);
            var part = m_Library.Find((string)body?["mfr"], (string)body?["mpn"]);
            var file = part == null ? null : m_Library.Export(part, (int?)body["export_format_id"] ?? 0, null);
            if (file == null)
            {
                return Reply.Error(404, "NotFoundError", $"No part {body?["mpn"]} of {body?["mfr"]} in format {body?["export_format_id"]}");
            }

            m_Library.Record(m_Server.User(request), part);
            return Reply.File(file);
        }

        private Reply RequestPart(HttpListenerRequest request)
        {
            var body = StubServer.ReadJson(request);
            var manufacturer = m_Library.Parts.Parts.FirstOrDefault(p => string.Equals(p.Manufacturer, (string)body?["mfr"], StringComparison.OrdinalIgnoreCase))?.Manufacturer;
            if (manufacturer == null || string.IsNullOrWhiteSpace((string)body["mpn"]))
            {
                return Reply.Error(404, "NotFoundError", $"No manufacturer {body?["mfr"]} takes part requests");
            }

            return Reply.Json(new { });
        }

        private Reply EnterpriseSearch(HttpListenerRequest request)
        {
            var pn = (request.QueryString["pn"] ?? "").Trim();
            var mfr = request.QueryString["mfr"];
            var parts = m_Library.Parts.Parts
                .Where(p => mfr == null || string.Equals(p.Manufacturer, mfr, StringComparison.OrdinalIgnoreCase))
                .Where(p => pn.Length > 0 && p.Mpn.IndexOf(pn, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (parts.Count == 0)
            {
                return Reply.Error(404, "NotFoundError", $"No part matches {pn}");
            }

            var sameNumber = parts.Where(p => p.Mpn.Equals(pn, StringComparison.OrdinalIgnoreCase)).ToList();
            return Reply.Json(new
            {
                exact_match = sameNumber.Count == 1 ? LibraryState.Describe(sameNumber[0]) : null,
                part_number_matches = sameNumber.Select(LibraryState.Describe),
                partial_matches = parts.Except(sameNumber).Select(LibraryState.Describe)
            });
        }

        private Reply EnterpriseExport(HttpListenerRequest request)
        {
            var body = StubServer.ReadJson(request);
            var part = m_Library.Find((string)body?["uid"]);
            if (part == null)
            {
                return Reply.Error(404, "NotFoundError", "No part with uid " + body?["uid"]);
            }

            var component = new XElement("Component", new XAttribute("uid", part.Uid), new XAttribute("mfr", part.Manufacturer), new XAttribute("mpn", part.Mpn));
            if ((bool?)body["generate_symbol"] == true)
            {
                component.Add(part.Component.AttachedSymbols.Where(a => a.ReferencedSymbol != null).Select(a => new XElement("Symbol",
                    new XAttribute("name", a.ReferencedSymbol.Name), new XAttribute("part_number", a.PartNumber), new XAttribute("pins", a.ReferencedSymbol.Pins.Count))));
            }

            var pattern = part.Component.ReferencedPattern;
            if ((bool?)body["generate_footprint"] == true && pattern != null)
            {
                component.Add(new XElement("Footprint", new XAttribute("name", pattern.Name), new XAttribute("pads", pattern.Pads.Count)));
            }

            var model = LibraryState.ThreeDModel(part);
            if ((bool?)body["generate_3d"] == true && model != null)
            {
                component.Add(new XElement("Model3D", new XAttribute("file", System.IO.Path.GetFileName(model)), new XAttribute("format", "STEP")));
            }

            component.Add((body["export_options"]?.Children() ?? Enumerable.Empty<JToken>()).Select(o => new XElement("Option", new XAttribute("id", (int)o["id"]), new XAttribute("value", (string)o["value"] ?? ""))));
            var library = new XElement("Library",
                new XAttribute("host_software", (string)body["host_software"] ?? ""), new XAttribute("host_version", (string)body["host_version"] ?? ""),
                new XAttribute("cip_version", (string)body["cip_version"] ?? ""), component);
            return Reply.Json(library.ToString());
        }
    }
}
