using System.Configuration;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The program's shared state: version, update addresses, library path, licence feature, the
/// library service, the preview panel (lbu) that forms refresh as they close, and a button (ldd).
/// The addresses and the library path come from the program's settings file (Program.exe.config).
/// </summary>
internal static class Palette
{
    internal static string lau = string.Empty;
    internal static string lax = typeof(Palette).Assembly.GetName().Version.ToString();
    internal static string lck = ConfigurationManager.AppSettings["UpdateAddress"] ?? string.Empty;
    internal static string lcl = ConfigurationManager.AppSettings["UpdateAddress2"] ?? string.Empty;
    internal static string lcs = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["LibraryPath"] ?? string.Empty);
    internal static string lfc = string.Empty;
    internal static bool lfk;
    internal static Panel lbu;
    internal static Button ldd;
    internal static LibraryService lfj;

    /// <summary>
    /// The product title.
    /// </summary>
    internal static string lfs()
    {
        return Application.ProductName;
    }

    /// <summary>
    /// The version shown in the about text.
    /// </summary>
    internal static string lfr()
    {
        return Application.ProductVersion;
    }

    /// <summary>
    /// True when the second update address (lcl) is set and is used instead of lck.
    /// </summary>
    internal static bool mql()
    {
        return !string.IsNullOrEmpty(lcl);
    }
}
