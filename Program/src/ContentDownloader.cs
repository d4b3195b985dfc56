using System.IO;

/// <summary>
/// Finds the library folder: the first command-line argument, else the configured path (Palette.lcs).
/// </summary>
internal sealed class ContentDownloader
{
    private string[] arguments = [];

    internal ContentDownloader()
    {
    }

    internal void mnp(string[] args) => arguments = args ?? [];

    /// <summary>
    /// True when the library folder exists.
    /// </summary>
    internal bool iuc() => Directory.Exists(itu());

    internal string itu() => arguments.Length > 0 ? arguments[0] : Palette.lcs;
}
