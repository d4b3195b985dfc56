/*
 * Process-wide state held in static fields of many small classes: view transform defaults, display
 * mode numbers, limits, paths, application flags and settings, cached lists, form references, and
 * log and export streams. Each value is set once when its type loads. Public fields can be changed
 * by any code, so readers see the latest write. ConnectionDefaults.lyo records the connection
 * state.
 */
using System.IO;

internal sealed class TopViewDefaults
{
    public static Builder.Base.db.dbTop3D Top3DBlock = new Builder.Base.db.dbTop3D();
    private static double offsetX = 0d;
    private static double offsetY = 0d;
    private static double offsetZ = 0d;
    /// <summary>
    /// Scales start at 1 and offsets at 0, so an untouched view is not shifted or stretched by
    /// them.
    /// </summary>
    private static double scaleX = 1d;
    private static double scaleY = 1d;
    private static double scaleZ = 1d;
    private static double zoom = 1d;
}

internal sealed class DisplayModes
{
    /// <summary>
    /// These are plain static ints, not constants, so they can be reassigned. ModeNone and
    /// ModeHidden are both 0, so a comparison cannot tell them apart.
    /// </summary>
    public static int ModeNone = 0;
    public static int ModeDefault = 1;
    public static int ModeHidden = 0;
}

internal sealed class LimitSettings
{
    private static int maxCount = 100;
}

internal sealed class PathHolder
{
    private static Builder.Base.db.dbPath path;
}

internal sealed class AppState
{
    public static string currentUser = string.Empty;
    public static bool isDebug = false;
    public static bool isOffline = false;
    public static int retryLimit = 0;
    public static bool isLocked = false;
    public static bool isTraceOn = false;
    public static bool isReadOnly = false;
    public static string serverUrl = string.Empty;
    public static string userName = string.Empty;
    public static string password = string.Empty;
    public static string databasePath = string.Empty;
    public static string tempFolder = string.Empty;
    public static string logFolder = string.Empty;
    public static string exportFolder = string.Empty;
    public static string importFolder = string.Empty;
}

internal sealed class ListCache
{
    private static Builder.Base.db.dbList list;
    /// <summary>
    /// Both arrays are null until something assigns them.
    /// </summary>
    public static string[] firstItems;
    public static string[] secondItems;
}

internal sealed class RecentIndexBuffer
{
    /// <summary>
    /// Ten slots, with count starting at 0.
    /// </summary>
    private static int[] indices = new int[10];
    private static int count = 0;
}

internal sealed class RunFlags
{
    private static int runCount;
    public static bool isRunning;
}

internal sealed class ProjectList
{
    private static Builder.Base.db.dbList projects = new Builder.Base.db.dbList();
}

internal sealed class ServiceHolder
{
    /// <summary>
    /// Null until assigned; despite their names, the fields hold a MainForm and a SettingsForm.
    /// </summary>
    public static MainForm documentService;
    public static SettingsForm dataService;
}

internal sealed class LogReader
{
    /// <summary>
    /// The reader, like the writers below, starts as null until something opens it.
    /// </summary>
    private static StreamReader reader = null;
    private static bool isOpen = false;
    private static string currentLine = string.Empty;
}

internal sealed class LogWriter
{
    private static StreamWriter writer = null;
    private static int level = 2;
}

internal sealed class ExportState
{
    private static bool isExporting;
    private static int pageCount;
    private static StreamWriter writer;
    private static int count1;
    private static int count2;
    private static int count3;
    private static int count4;
    private static int count5;
    private static int count6;
    private static int count7;
    private static int count8;
    private static int count9;
    private static int count10;
    private static int count11;
}

internal sealed class ViewFlags
{
    private static bool isVisible;
    private static int viewIndex;
}

internal sealed class DefaultSizes
{
    private static int width = 240;
    private static int height = 60;
}

internal sealed class ConnectionDefaults
{
    private static string connectionString = string.Empty;
    private static string defaultName = StringLookup.Get(-537266216);
    private static bool isConnected = false;
    private static bool useDefault = false;

    /// <summary>
    /// Takes the default connection when no connection string is set; true lets the main window open.
    /// </summary>
    internal static bool lyo()
    {
        // Example: an empty connectionString sets useDefault to true, and any other string sets it
        // to false. If connectionString were null, Length would throw.
        useDefault = connectionString.Length == 0;
        // Set regardless of what the string holds, so the method returns true on every call.
        isConnected = true;
        return isConnected;
    }
}

internal sealed class StartIndex
{
    private static int index = 1;
}
