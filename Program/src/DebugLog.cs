using System.IO;
/// <summary>
/// The writer is static and starts null; the log level starts at 2.
/// </summary>
internal sealed class DebugLog
{

    public DebugLog()
    {
    }

    private static StreamWriter writer = null;
    private static int logLevel = 2;
}
