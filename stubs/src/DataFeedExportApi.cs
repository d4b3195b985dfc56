// Stub (not part of the program): the data feed and export calls of the stand-in part library, at
// /api/v1/datafeed and /api/v1/export. Data feeds count the downloads kept in memory: the most
// recent ones, the most downloaded parts over the last days (both by manufacturer if asked), and
// the parts' reference designs (by manufacturer and file formats). Export: the formats a part can
// be written in, the options of the writer (line endings of text), the part in a format (as a file
// or base64 text; a download), its reference design file in a format (as a file or base64 text),
// and an uploaded .bxl written in a format.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Stubs.PartLibrary
{
    public class DataFeedExportApi
    {
        private const string Root = PartLibraryApi.Root;
        private readonly StubServer m_Server;
        private readonly LibraryState m_Library;

        public DataFeedExportApi(StubServer server, LibraryState library)
        {
            m_Server = server;
            m_Library = library;
            server.Map("GET", Root + "/datafeed/recent_downloads", RecentDownloads);
            server.Map("GET", Root + "/datafeed/topdownloads", TopDownloads);
            server.Map("GET", Root + "/datafeed/reference_designs", ReferenceDesigns);
            server.Map("GET", Root + "/export/formats", Formats);
            server.Map("GET", Root + "/export/options", _ => Reply.Json(new[]
            {
                new
                {
                    id = 1,
                    name = "line_endings",
                    display_text = "Line endings",
                    tooltip_text = "Line endings of text formats",
                    values = new[] { new { name = "LF", display_text = "LF", value = "LF" }, new { name = "CRLF", display_text = "CR LF", value = "CRLF" } }
                }
            }));
            server.Map("POST", Root + "/export", request => Export(request, false));
            server.Map("POST", Root + "/export/exportencoded", request => Export(request, true));
            server.Map("POST", Root + "/export/reference_design", request => ReferenceDesign(request, false));
            server.Map("POST", Root + "/export/reference_design_encoded", request => ReferenceDesign(request, true));
            server.Map("POST", Root + "/export/bxl", ExportBxl);
        }

        private List<LibraryState.Download> Downloads(HttpListenerRequest request, int? days)
        {
            Guid.TryParse(request.QueryString["mfr_uid"], out var manufacturer);
            lock (m_Library.Downloads)
            {
                return m_Library.Downloads.Where(d => request.QueryString["mfr_uid"] == null || d.Part.ManufacturerUid == manufacturer)
                    .Where(d => days == null || d.Date >= DateTime.UtcNow.AddDays(-days.Value)).ToList();
            }
        }

        private static int Limit(HttpListenerRequest request) => int.TryParse(request.QueryString["limit"], out var limit) ? Math.Max(limit, 0) : int.MaxValue;

        private static JObject Describe(StubPart part)
        {
            var result = JObject.FromObject(LibraryState.Describe(part));
            result["has_symbol"] = result["symbol_available"];
            result["has_footprint"] = result["footprint_available"];
            result["has_3d"] = result["threed_available"];
            return result;
        }

        private Reply RecentDownloads(HttpListenerRequest request)
        {
            var recent = Downloads(request, null).OrderByDescending(d => d.Date).Take(Limit(request)).Select(d =>
            {
                var item = Describe(d.Part);
                item["download_date"] = d.Date;
                item["minutes_ago"] = (int)(DateTime.UtcNow - d.Date).TotalMinutes;
                return item;
            }).ToList();
            return Reply.Json(new { count = recent.Count, downloads = recent });
        }

        private Reply TopDownloads(HttpListenerRequest request)
        {
            var days = int.TryParse(request.QueryString["previous_days"], out var d) ? d : 0;
            var top = Downloads(request, days).GroupBy(x => x.Part).OrderByDescending(g => g.Count()).ThenBy(g => g.Key.Mpn).Take(Limit(request)).Select(g =>
            {
                var item = Describe(g.Key);
                item["downloads"] = g.Count();
                return item;
            });
            return Reply.Json(new { downloads = top });
        }

        private Reply ReferenceDesigns(HttpListenerRequest request)
        {
            var query = request.QueryString;
            var formats = (query.GetValues("file_format_ids") ?? new string[0]).Select(f => int.TryParse(f, out var id) ? id : 0).ToList();
            var all = bool.TryParse(query["require_all_file_formats"], out var b) && b;
            var designs = m_Library.Parts.Parts
                .Where(p => query["mfr_uid"] == null || p.ManufacturerUid.ToString() == query["mfr_uid"])
                .Select(p => (Part: p, Formats: LibraryState.ReferenceDesignFiles(p).Select(f => f.FormatId).ToList()))
                .Where(p => p.Formats.Count > 0 && (formats.Count == 0 || (all ? formats.All(p.Formats.Contains) : formats.Any(p.Formats.Contains))))
                .Take(Limit(request))
                .Select((p, i) => new
                {
                    id = i + 1,
                    uuid = LibraryState.ReferenceDesignUid(p.Part),
                    mfr = p.Part.Manufacturer,
                    mpn = p.Part.Mpn,
                    ul_url = (string)null,
                    description = p.Part.Mpn + " reference design"
                }).ToList();
            return Reply.Json(new { count = designs.Count, reference_designs = designs });
        }

        private Reply Formats(HttpListenerRequest request)
        {
            var part = m_Library.Find(request.QueryString["uid"]);
            if (part == null)
            {
                return Reply.Error(404, "NotFoundError", "No part with uid " + request.QueryString["uid"]);
            }

            var has3D = LibraryState.ThreeDModel(part) != null;
            return Reply.Json(LibraryState.Formats.Take(has3D ? 3 : 2).Select((name, i) => new
            {
                id = i + 1,
                name,
                group_name = i < 2 ? "Library" : "3D",
                generates_symbol = i < 2 && LibraryState.HasSymbol(part),
                generates_footprint = i < 2 && LibraryState.HasFootprint(part),
                generates_step = i == 2
            }));
        }

        private Reply Export(HttpListenerRequest request, bool encoded)
        {
            var body = StubServer.ReadJson(request);
            var part = m_Library.Find((string)body?["uid"]);
            var formatId = (int?)body?["export_format_id"] ?? -1;
            if (formatId < 0)
            {
                formatId = body?["export_format_ids"]?.Select(f => (int)f).FirstOrDefault() ?? 0;
            }

            var options = (body?["export_options"]?.Children() ?? Enumerable.Empty<JToken>()).ToDictionary(o => (int)o["id"], o => (string)o["value"]);
            var file = part == null ? null : m_Library.Export(part, formatId, options);
            if (file == null)
            {
                return Reply.Error(404, "NotFoundError", $"No part {body?["uid"]} in format {formatId}");
            }

            m_Library.Record(m_Server.User(request), part);
            return encoded ? Reply.Json(Convert.ToBase64String(file)) : Reply.File(file);
        }

        private Reply ReferenceDesign(HttpListenerRequest request, bool encoded)
        {
            var body = StubServer.ReadJson(request);
            var part = m_Library.Parts.Parts.FirstOrDefault(p => LibraryState.ReferenceDesignUid(p).ToString() == (string)body?["uid"]);
            var file = part == null ? null : LibraryState.ReferenceDesignFiles(part).FirstOrDefault(f => f.FormatId == ((int?)body["format_id"] ?? 0)).Path;
            if (file == null)
            {
                return Reply.Error(404, "NotFoundError", $"No reference design {body?["uid"]} in format {body?["format_id"]}");
            }

            var data = System.IO.File.ReadAllBytes(file);
            return encoded ? Reply.Json(Convert.ToBase64String(data)) : Reply.File(data);
        }

        private Reply ExportBxl(HttpListenerRequest request)
        {
            var form = StubServer.ReadMultipart(request);
            if (!form.TryGetValue("bxl_file", out var upload) || !form.TryGetValue("export_format_id", out var format) ||
                !int.TryParse(System.Text.Encoding.UTF8.GetString(format.Data), out var formatId))
            {
                return Reply.Error(400, "ValidationError", "bxl_file and export_format_id are required");
            }

            byte[] file;
            try
            {
                file = LibraryState.Export(upload.Data, null, formatId, null);
                PELVARA.Core.Models.Library.ReadFromBXL(upload.Data);
            }
            catch (Exception ex)
            {
                return Reply.Error(400, "ValidationError", $"{upload.FileName} is not a BXL file: {ex.Message}");
            }

            return file == null ? Reply.Error(404, "NotFoundError", $"No format {formatId} for an uploaded file") : Reply.File(file);
        }
    }
}
