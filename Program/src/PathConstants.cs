using System.Windows.Forms;

using Builder.Base.db;
using Builder.Base;


using Builder.PDF.Core;



using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Win32;



public sealed class PathConstants
{
    /// <summary>
    /// Both map file paths start empty until they are set.
    /// </summary>
    private static string pinNumberMapFile = string.Empty;

    private static string pinNameMapFile = string.Empty;

    /// <summary>
    /// Sets both map files to the ones in the library folder (Palette.lcs).
    /// </summary>
    internal static void hya(ExtractionBase project)
    {
        pinNumberMapFile = System.IO.Path.Combine(Palette.lcs, "pinNumberMap.json");
        pinNameMapFile = System.IO.Path.Combine(Palette.lcs, "pinNameMap.json");
    }
}
