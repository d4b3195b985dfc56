/// <summary>
/// Two static fields: an initialised flag starting false and a string starting as string.Empty.
/// </summary>
internal sealed class SettingsDefaults
{
    private static bool isInitialized = false;

    private static string lastValue = string.Empty;
}
