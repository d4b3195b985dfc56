/*
 * Settings holder with three string identifiers that default to empty and a minute count that
 * defaults to zero.
 */
namespace AD.Package.Utility;

public sealed class AmazonAppConfigurationSettings
{
    public string ApplicationIdentifier { get; set; } = string.Empty;
    public string ConfigurationProfileIdentifier { get; set; } = string.Empty;
    public string EnvironmentIdentifier { get; set; } = string.Empty;
    public int ReloadAfterMinutes { get; set; }
}
