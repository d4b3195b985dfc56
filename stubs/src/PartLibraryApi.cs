// Stub (not part of the program): the part-library API of the stand-in server, at /api/v1, over
// the parts of a PartFolder: manufacturers, part search (filtered by the query and manufacturer,
// paged with start and limit), part details with symbol/footprint previews drawn from the part's
// own file, its distributors and reference design, and export/bxl returning that file (a
// download: counted and saved for the user). Errors come as {"error_id","error_message"}, 404
// where nothing is found.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using PELVARA.Core.Models;

namespace Stubs.PartLibrary
{
    public class PartLibraryApi
    {
        public const string Root = "/api/v1";
        private readonly PartFolder m_Parts;
        private readonly StubServer m_Server;

        public PartLibraryApi(StubServer server, PartFolder parts)
        {
            m_Parts = parts;
            m_Server = server;
            server.Map("GET", Root + "/parts/manufacturers", _ => Manufacturers());
            server.Map("GET", Root + "/parts/part_search", PartSearch);
            server.Map("GET", Root + "/parts", PartDetails);
            server.Map("GET", Root + "/export/bxl", DownloadBxl);
        }

        private Reply Manufacturers() =>
            Reply.Json(m_Parts.Parts.GroupBy(p => p.ManufacturerUid).Select(g => g.First()).OrderBy(p => p.Manufacturer)
                .Select(p => new { uid = p.ManufacturerUid, name = p.Manufacturer, logo_url = (string)null, site_url = (string)null }));

        private Reply PartSearch(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var text = (query["q"] ?? "").Trim();
            Guid? manufacturer = null;
            if (query["mfr_uuid"] != null)
            {
                if (!Guid.TryParse(query["mfr_uuid"], out var mfr))
                {
                    return Reply.Error(400, "ValidationError", "mfr_uuid is not a uid: " + query["mfr_uuid"]);
                }

                manufacturer = mfr;
            }

            var hits = m_Parts.Parts
                .Where(p => manufacturer == null || p.ManufacturerUid == manufacturer)
                .Where(p => text.Length == 0 || p.Mpn.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 ||
                            p.Manufacturer.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(p => p.Mpn, StringComparer.OrdinalIgnoreCase).ToList();
            return Page(query, hits);
        }

        /// <summary>
        /// A search reply: the number of hits and those from start, at most limit of them (all when
        /// no limit is sent).
        /// </summary>
        internal static Reply Page(NameValueCollection query, List<StubPart> hits)
        {
            var start = int.TryParse(query["start"], out var s) ? Math.Max(s, 0) : 0;
            var limit = int.TryParse(query["limit"], out var l) ? Math.Max(l, 0) : hits.Count;
            return Reply.Json(new
            {
                hits = hits.Count,
                results = hits.Skip(start).Take(limit).Select(LibraryState.Describe)
            });
        }

        private Reply PartDetails(HttpListenerRequest request)
        {
            var part = m_Server.Library.Find(request.QueryString["uid"]);
            if (part == null)
            {
                return Reply.Error(404, "NotFoundError", "No part with uid " + request.QueryString["uid"]);
            }

            return Reply.Json(new
            {
                uid = part.Uid,
                mfr_uid = part.ManufacturerUid,
                manufacturer = part.Manufacturer,
                mpn = part.Mpn,
                mpn_pdp = (string)null,
                ul_url = (string)null,
                distributor_part_numbers = m_Server.Library.DistributorParts(part, null).Select(d => d.Detail),
                reference_designs = LibraryState.ReferenceDesignFiles(part).Count == 0 ? new object[0] : new[] { LibraryState.ReferenceDesign(part) },
                preview_data = Previews(part, request.QueryString["previews_required"]),
                threed_available = LibraryState.ThreeDModel(part) != null,
                threed_preview_url = ""
            });
        }

        /// <summary>
        /// The preview_data of a part: its symbols ("Symbol") or its footprint ("Footprint") drawn as PNG.
        /// </summary>
        internal static object Previews(StubPart part, string previews)
        {
            var symbols = previews == "Symbol"
                ? part.Component.AttachedSymbols.Where(a => a.ReferencedSymbol != null).Select(a => new
                {
                    part_number = a.PartNumber,
                    type = a.AltType,
                    name = a.ReferencedSymbol.Name,
                    format = "png",
                    data = PreviewRenderer.Render(a.ReferencedSymbol.ShapeObjects, a.ReferencedSymbol.Pins, null),
                    preview_url = (string)null
                }).ToArray()
                : null;
            var pattern = part.Component.ReferencedPattern;
            var footprints = previews == "Footprint" && pattern != null
                ? new[] { new { name = pattern.Name, type = "Normal", format = "png", data = PreviewRenderer.Render(pattern.ShapeObjects, null, pattern.Pads), preview_url = (string)null } }
                : null;
            return new { symbol_previews = symbols, footprint_previews = footprints };
        }

        private Reply DownloadBxl(HttpListenerRequest request)
        {
            var part = m_Server.Library.Find(request.QueryString["part_uuid"]);
            return part == null
                ? Reply.Error(404, "NotFoundError", "No part with uid " + request.QueryString["part_uuid"])
                : Download(request, part, System.IO.File.ReadAllBytes(part.FilePath));
        }

        private Reply Download(HttpListenerRequest request, StubPart part, byte[] file)
        {
            m_Server.Library.Record(m_Server.User(request), part);
            return Reply.File(file);
        }
    }
}
