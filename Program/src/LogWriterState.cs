using System.IO;
/// <summary>
/// The writer is static and starts null; logging starts off.
/// </summary>
internal sealed class LogWriterState
{
    private static StreamWriter writer = null;
    public static bool isEnabled = false;
    public LogWriterState()
    {
    }
}
