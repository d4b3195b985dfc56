// Stub (not part of the program): the parts the stand-in part library serves, read from a folder
// of .bxl files with 003's Library.ReadFromBXL. Each file is one part: its first component gives
// the manufacturer part number, and the folder the file lies in names the manufacturer
// (PartsFolder/<manufacturer>/<part>.bxl). Ids are derived from the names, so they stay the same
// from run to run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PELVARA.Core.Models;

namespace Stubs.PartLibrary
{
    public class StubPart
    {
        public Guid Uid { get; set; }
        public Guid ManufacturerUid { get; set; }
        public string Manufacturer { get; set; }
        public string Mpn { get; set; }
        public string FilePath { get; set; }
        public Library Library { get; set; }
        public Component Component { get; set; }
    }

    public class PartFolder
    {
        public PartFolder(string folder)
        {
            Parts = new List<StubPart>();
            if (!Directory.Exists(folder))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(folder, "*.bxl", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                var library = Library.ReadFromBXL(File.ReadAllBytes(file));
                var component = library.Components.Values.FirstOrDefault();
                if (component == null)
                {
                    continue;
                }

                var manufacturer = Path.GetFileName(Path.GetDirectoryName(file));
                Parts.Add(new StubPart
                {
                    Uid = NameGuid("part/" + manufacturer + "/" + component.Name),
                    ManufacturerUid = NameGuid("manufacturer/" + manufacturer),
                    Manufacturer = manufacturer,
                    Mpn = component.Name,
                    FilePath = file,
                    Library = library,
                    Component = component
                });
            }
        }

        public List<StubPart> Parts { get; }

        public StubPart Find(Guid uid) => Parts.FirstOrDefault(p => p.Uid == uid);

        internal static Guid NameGuid(string name)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name.ToUpperInvariant())));
            }
        }
    }
}
