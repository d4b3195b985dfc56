using System.IO.Compression;
using Builder.Base.Logging;

/// <summary>
/// Starts not loaded, with its version and config texts empty.
/// </summary>
public sealed class ConfigurationHolder : INameEditor
{
    private bool isLoaded = false;
    private string versionText = string.Empty;
    private string modelVersionText = string.Empty;
    private string configText = string.Empty;

    public ConfigurationHolder()
    {
    }

    /// <summary>
    /// Shared by every instance.
    /// </summary>
    internal static string defaultTitle = "Read Config";
}
