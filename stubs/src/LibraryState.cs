// Stub (not part of the program): what the stand-in part library's call groups share: the file
// formats it knows (id = place in the table + 1) and how it writes a part in one (BXL: the part's
// own file; XLR: the text inside that file; STEP: its 3D model), the files beside a part's .bxl
// (<part>.step or <part>.stp: its 3D model; any other <part>.<ext> of a known format: a file of
// its reference design), a part as the search replies describe it, the distributors of the
// settings (each carrying every part, under the manufacturer part number), and, in memory, who
// downloaded which part when: the data feeds count these, and each downloaded part is saved to
// the user's saved parts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PELVARA.Core.IO.BXL;

namespace Stubs.PartLibrary
{
    public class LibraryState
    {
        public static readonly string[] Formats = { "BXL", "XLR", "STEP", "PDF", "ZIP" };

        public class Download
        {
            public string User;
            public StubPart Part;
            public DateTime Date;
        }

        public class SavedPart
        {
            public Guid Uid;
            public string User;
            public StubPart Part;
            public DateTime Date;
        }

        public LibraryState(StubSettings settings, PartFolder parts)
        {
            Settings = settings;
            Parts = parts;
        }

        public StubSettings Settings { get; }
        public PartFolder Parts { get; }
        public DateTime Started { get; } = DateTime.UtcNow;
        public List<Download> Downloads { get; } = new List<Download>();
        public List<SavedPart> Saved { get; } = new List<SavedPart>();

        public StubPart Find(string uid) => Guid.TryParse(uid, out var guid) ? Parts.Find(guid) : null;

        public StubPart Find(string manufacturer, string mpn) => Parts.Parts.FirstOrDefault(p =>
            string.Equals(p.Manufacturer, manufacturer, StringComparison.OrdinalIgnoreCase) && string.Equals(p.Mpn, mpn, StringComparison.OrdinalIgnoreCase));

        public static int FormatId(string name) => Array.FindIndex(Formats, f => f.Equals(name, StringComparison.OrdinalIgnoreCase)) + 1;

        public static bool HasSymbol(StubPart part) => part.Component.AttachedSymbols.Any(a => a.ReferencedSymbol != null);

        public static bool HasFootprint(StubPart part) => part.Component.ReferencedPattern != null;

        /// <summary>The files lying beside the part's .bxl as &lt;part&gt;.&lt;ext&gt;, by upper-case extension.</summary>
        public static Dictionary<string, string> SideFiles(StubPart part) =>
            Directory.GetFiles(Path.GetDirectoryName(part.FilePath), Path.GetFileNameWithoutExtension(part.FilePath) + ".*")
                .Where(f => !f.Equals(part.FilePath, StringComparison.Ordinal))
                .GroupBy(f => Path.GetExtension(f).TrimStart('.').ToUpperInvariant()).ToDictionary(g => g.Key == "STP" ? "STEP" : g.Key, g => g.First());

        public static string ThreeDModel(StubPart part) => SideFiles(part).TryGetValue("STEP", out var file) ? file : null;

        /// <summary>The files of the part's reference design (format id, path); empty when it has none.</summary>
        public static List<(int FormatId, string Path)> ReferenceDesignFiles(StubPart part) =>
            SideFiles(part).Where(f => f.Key != "STEP" && FormatId(f.Key) > 0).Select(f => (FormatId(f.Key), f.Value)).OrderBy(f => f.Item1).ToList();

        public static Guid ReferenceDesignUid(StubPart part) => PartFolder.NameGuid("reference-design/" + part.Uid);

        /// <summary>The part's reference design as part details give it: its files by format.</summary>
        public static object ReferenceDesign(StubPart part) => new
        {
            uid = ReferenceDesignUid(part),
            title = part.Mpn + " reference design",
            short_description = part.Manufacturer + " " + part.Mpn,
            files = ReferenceDesignFiles(part).Select(f => new { id = f.FormatId, format = Formats[f.FormatId - 1] }),
            related_parts = new[] { part }.Select(Describe)
        };

        /// <summary>The part as search and find replies give it.</summary>
        public static object Describe(StubPart part) => new
        {
            uid = part.Uid,
            manufacturer = part.Manufacturer,
            mpn = part.Mpn,
            symbol_available = HasSymbol(part),
            footprint_available = HasFootprint(part),
            threed_available = ThreeDModel(part) != null
        };

        /// <summary>The part at each distributor of the settings (all of them when keys is empty).</summary>
        public IEnumerable<(string Key, object Detail)> DistributorParts(StubPart part, ICollection<string> keys) =>
            Settings.Distributors.Where(d => keys == null || keys.Count == 0 || keys.Contains(d.Key))
                .Select(d => (d.Key, (object)new { distributor = d.Value, dpn = part.Mpn, distributor_pdp_link = (string)null, mfr_pdp_link = (string)null }));

        /// <summary>
        /// The part (or an uploaded .bxl) written in a format; options (id 1: line endings, "CRLF"
        /// or "LF") apply to text. Null when the part can't be had in that format.
        /// </summary>
        public static byte[] Export(byte[] bxl, string threeDModel, int formatId, IDictionary<int, string> options)
        {
            switch (formatId)
            {
                case 1:
                    return bxl;
                case 2:
                    var text = new BXLReader().Read(bxl).ToString().Replace("\r\n", "\n");
                    if (options != null && options.TryGetValue(1, out var endings) && endings.Equals("CRLF", StringComparison.OrdinalIgnoreCase))
                    {
                        text = text.Replace("\n", "\r\n");
                    }

                    return Encoding.UTF8.GetBytes(text);
                case 3:
                    return threeDModel == null ? null : File.ReadAllBytes(threeDModel);
                default:
                    return null;
            }
        }

        public byte[] Export(StubPart part, int formatId, IDictionary<int, string> options) =>
            Export(File.ReadAllBytes(part.FilePath), ThreeDModel(part), formatId, options);

        /// <summary>A download of the part by the user: counted, and the part saved for the user.</summary>
        public void Record(string user, StubPart part)
        {
            lock (Downloads)
            {
                Downloads.Add(new Download { User = user, Part = part, Date = DateTime.UtcNow });
                if (!Saved.Any(s => s.User == user && s.Part == part))
                {
                    Saved.Add(new SavedPart { Uid = Guid.NewGuid(), User = user, Part = part, Date = DateTime.UtcNow });
                }
            }
        }
    }
}
