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

    public void SetTitle(string title) => versionText = title;

    public void SetDescription(string description) => configText = description;

    /// <summary>
    /// The title once one is set, else the default title.
    /// </summary>
    public string GetLabel() => string.IsNullOrEmpty(versionText) ? defaultTitle : versionText;
}
