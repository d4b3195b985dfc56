/*
 * Implements the extraction base with calls into the native el_util library. It initialises at a
 * location with the product string, checks a feature named by Palette.lfc out and back in, and
 * reads the library's message text.
 */
using System.Runtime.InteropServices;
using System.Text;

internal sealed class ElNativeMethods : ExtractionBase
{
    /// <summary>
    /// Ansi marshalling passes each string as single-byte text. Each entry point returns an int
    /// status, and the overrides here treat zero as success.
    /// </summary>
    [DllImport("el_util.dll", EntryPoint = "el_init_location", CharSet = CharSet.Ansi)]
    public static extern int ElInitLocation(string location, string product);

    [DllImport("el_util.dll", EntryPoint = "el_get", CharSet = CharSet.Ansi)]
    public static extern int ElGet(string feature, string version, int count, string options, StringBuilder result);

    [DllImport("el_util.dll", EntryPoint = "el_put", CharSet = CharSet.Ansi)]
    public static extern int ElPut(string feature);

    [DllImport("el_util.dll", EntryPoint = "el_recheck", CharSet = CharSet.Ansi)]
    public static extern int ElRecheck(string feature, StringBuilder result);

    [DllImport("el_util.dll", EntryPoint = "el_message", CharSet = CharSet.Ansi)]
    public static extern int ElMessage(StringBuilder message);

    [DllImport("el_util.dll", EntryPoint = "el_clean", CharSet = CharSet.Ansi)]
    public static extern int ElClean();

    public ElNativeMethods()
    {
    }

    /// <summary>
    /// The init override reads this field, so assigning it before that call changes the location
    /// passed to the native side.
    /// </summary>
    public static string LocationMessage = StringLookup.lho(-537295572);

    protected override int __n4c8c9225472bf00be1fa20a6(StringBuilder builder) => ElMessage(builder);

    /// <summary>
    /// Checks out the licence feature (Palette.lfc) for the current version, one seat per value.
    /// </summary>
    protected override bool __n4c8c9225472bf00be1fa20a6(int[] values, StringBuilder builder) => ElGet(Palette.lfc, Palette.lax, values.Length, string.Empty, builder) == 0;

    /// <summary>
    /// Returns the feature with ElPut whatever the values array holds; the native status is not
    /// examined.
    /// </summary>
    protected override void __n50d7e7ddae138497b326ce77(int[] values) => ElPut(Palette.lfc);

    protected override bool __nbce4fe49b5246d5393f2b381() => ElInitLocation(LocationMessage, Palette.lfs()) == 0;

    protected override string __n50d7e7ddae138497b326ce77()
    {
        // A new builder with capacity 1024 is handed to ElMessage, and its contents are returned;
        // the status is not checked.
        StringBuilder message = new StringBuilder(1024);
        ElMessage(message);
        return message.ToString();
    }
}
