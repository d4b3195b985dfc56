using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Declarations for the native license library el_util.dll. Every string is marshalled as ANSI, so
/// text outside the current code page cannot pass through unchanged.
/// </summary>
internal sealed class ElNativeMethods : ExtractionBase
{
    [DllImport("el_util.dll", EntryPoint = "el_init_location", CharSet = CharSet.Ansi)]
    public static extern int ElInitLocation(string location, string product);

    /// <summary>
    /// The caller must size the result builder before the call, because the native side writes into
    /// that buffer.
    /// </summary>
    [DllImport("el_util.dll", EntryPoint = "el_get", CharSet = CharSet.Ansi)]
    public static extern int ElGet(string feature, string version, int count, string options, StringBuilder result);

    [DllImport("el_util.dll", EntryPoint = "el_put", CharSet = CharSet.Ansi)]
    public static extern int ElPut(string feature);

    [DllImport("el_util.dll", EntryPoint = "el_recheck", CharSet = CharSet.Ansi)]
    public static extern int ElRecheck(string feature, StringBuilder result);

    /// <summary>
    /// Fills the caller's builder with message text; the builder's capacity bounds how much text
    /// can come back.
    /// </summary>
    [DllImport("el_util.dll", EntryPoint = "el_message", CharSet = CharSet.Ansi)]
    public static extern int ElMessage(StringBuilder message);

    [DllImport("el_util.dll", EntryPoint = "el_clean", CharSet = CharSet.Ansi)]
    public static extern int ElClean();

    public ElNativeMethods()
    {
    }

    /// <summary>
    /// Resolved once, when the class is first used.
    /// </summary>
    public static string LocationMessage = StringLookup.lho(-537295572);
}
