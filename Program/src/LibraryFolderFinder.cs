using System.IO;

/// <summary>
/// Finds the library folder: the first command-line argument, else the configured path (Palette.lcs).
/// </summary>
internal sealed class LibraryFolderFinder
{
    private string[] arguments = [];

    internal LibraryFolderFinder()
    {
    }

    internal void SetArguments(string[] args) => arguments = args ?? [];

    /// <summary>
    /// True when the library folder exists.
    /// </summary>
    internal bool LibraryFolderExists() => Directory.Exists(LibraryFolder());

    internal string LibraryFolder() => arguments.Length > 0 ? arguments[0] : Palette.lcs;
}
