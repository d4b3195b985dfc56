using System.IO;

internal static partial class StartupRunner
{
    /// <summary>
    /// The licence session: the program's only ExtractionBase, over el_util.dll.
    /// </summary>
    private static ExtractionBase LoadProject() => new ElNativeMethods();

    /// <summary>
    /// The per-user folder (log, sign-in token cache) exists before anything is loaded.
    /// </summary>
    private static void InitializeApplication() => Directory.CreateDirectory(Builder.Base.Logging.Log.GetDefaultDir());

    // The main window builds its own views and strips (MainForm3.InitializeComponent); nothing in
    // the program names more for these two steps to prepare.
    private static void PrepareViews()
    {
    }

    private static void PrepareMenus()
    {
    }

    /// <summary>
    /// The program's shared events (SharedServices.Events), the one shared slot that no form fills.
    /// </summary>
    private static void PrepareServices() => SharedServices.Events = new AppEvents();
}
