using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Builder.Base.Logging;

internal static partial class StartupRunner
{
    /// <summary>
    /// Startup order: parse the arguments, check for updates, check the path, load the project,
    /// prepare the views, menus and services, then run the main form.
    /// </summary>
    public static async Task Main(string[] args)
    {
        Log.Info("main start");
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        LibraryFolderFinder folderFinder = new LibraryFolderFinder();
        folderFinder.SetArguments(args);
        // The update check runs inside this constructor before the path check, so it happens even
        // when startup stops below.
        UpdateChecker updateChecker = new UpdateChecker();
        // Stops without loading a project when the check fails.
        if (!(folderFinder.LibraryFolderExists()))
        {
            string message = Palette.lfs();
            Log.ShowMessage("Not Found  " + message, message);
            return;
        }

        Log.Info("Path Select OK");

        InitializeApplication();
        ExtractionBase project = LoadProject();
        // Stops before any view, menu or service is prepared.
        if (!project.ffk())
        {
            Log.Info(StringLookup.lho(-537381494));
            return;
        }

        Log.Info(StringLookup.lho(-537381465));
        Run(folderFinder, updateChecker, project);
    }

    /// <summary>
    /// The start behind the licence check, with the session that it checked out: views, menus,
    /// services, the library, then the main window until it closes.
    /// </summary>
    internal static void Run(LibraryFolderFinder folderFinder, UpdateChecker updateChecker, ExtractionBase project)
    {
        PrepareViews();
        PrepareMenus();
        PrepareServices();
        Log.Info(StringLookup.lho(-537381553));

        // When this is false the main form is never shown, but the project call at the end still
        // runs.
        if (ConnectionDefaults.lyo())
        {
            PathConstants.hya(project);
            updateChecker.ApplyDefaults();

            DisplayDefaults.mdl();

            DataCache cache = new DataCache(Palette.lcs, project);

            cache.ddm(folderFinder.LibraryFolder());

            // The progress form opens only when the user confirms with OK.
            if (cache.mch())
            {
                ConfirmForm confirmDialog = new ConfirmForm();
                if (confirmDialog.ShowDialog() == DialogResult.OK)
                {
                    ProgressForm progressForm = new ProgressForm(cache, true);
                    progressForm.ShowDialog();
                }
            }

            bb.aon();

            MainForm3 mainForm = new MainForm3();
            mainForm.gnj(project);
            mainForm.Bind(new DocumentHost());

            // Set after the main form exists and before Application.Run, which blocks until the
            // main form closes.
            Palette.lfj = new LibraryService(mainForm, cache);
            Palette.lfj.Attach(folderFinder);
            Palette.lfj.Attach(updateChecker);
            Application.Run(mainForm);

            Log.Info("main end");
        }

        // Runs on the normal exit path, whether or not the form was shown.
        project.ffk(Palette.lfc);
    }
}
