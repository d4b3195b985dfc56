using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Builder.Base.Logging;
using Builder.LormeVik.UI;
using Xunit;

// 005's start (StartupRunner) against the stubs/ server in-process, each start on a UI thread of
// its own; the test thread sees each window that opens there, drives it and closes it.
[Collection("windows and appsettings.json")]
public class StartupTests : IClassFixture<StubServerFixture>, IDisposable
{
    readonly StubServerFixture stub;
    readonly string library = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid().ToString("N"))).FullName;

    public StartupTests(StubServerFixture stub)
    {
        this.stub = stub;
        new LormeVikTests(stub); // appsettings.json, the sign-in callback and BROWSER pointed at this stub
        Palette.lck = stub.Settings.BaseUrl + "/program/newest-version";
    }

    public void Dispose() => Directory.Delete(library, true);

    sealed class Ui
    {
        readonly Thread thread;
        public readonly List<Form> Seen = new List<Form>();
        readonly List<Form> before;
        Exception failure;

        public Ui(Action start)
        {
            before = Application.OpenForms.Cast<Form>().ToList(); // left open elsewhere
            thread = new Thread(() => { try { start(); } catch (Exception e) { failure = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        Form Opened() => new System.Collections.ArrayList(Application.OpenForms).Cast<Form>()
            .FirstOrDefault(f => f.Visible && f.IsHandleCreated && !Seen.Contains(f) && !before.Contains(f));

        public T Until<T>(Func<T> probe)
        {
            for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(50))
            {
                var value = probe();
                if (!EqualityComparer<T>.Default.Equals(value, default)) return value;
            }
            throw new TimeoutException();
        }

        public T Next<T>() where T : Form
        {
            var form = Assert.IsType<T>(Until(Opened));
            Seen.Add(form);
            return form;
        }

        public T On<T>(Control control, Func<T> f) => (T)control.Invoke(f);

        /// <summary>Closes every window that still opens until the start ends; the forms seen.</summary>
        public List<Form> Ends()
        {
            for (var end = DateTime.Now.AddSeconds(60); !thread.Join(50); Assert.True(DateTime.Now < end, "the start still runs"))
                if (Opened() is Form form)
                {
                    Seen.Add(form);
                    form.BeginInvoke(new Action(form.Close));
                }
            return failure == null ? Seen : throw failure;
        }
    }

    static List<Form> Opened(Action start) => new Ui(start).Ends();

    Ui BehindLicence()
    {
        var folderFinder = new LibraryFolderFinder();
        folderFinder.SetArguments(new[] { library });
        return new Ui(() => StartupRunner.Run(folderFinder, new UpdateChecker(), new ElNativeMethods()));
    }

    [Fact]
    public void Start_EndsAtRefusedLicence_WithItsLogLine_NoWindow()
    {
        Assert.Empty(Opened(() => StartupRunner.Main(new[] { library }).Wait()));
        using (var log = new StreamReader(new FileStream(Log.GetLogFile(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            Assert.Contains(log.ReadToEnd().Split('\n'), line => line.EndsWith(" " + StringLookup.lho(-537381494)));
    }

    [Fact]
    public void UpdateCheck_NewerVersionShown_SameVersionNot_ServerDownToldAndStartGoesOn()
    {
        stub.Settings.Releases.Add("1.2.0.0");
        Assert.IsType<BrowserForm>(Assert.Single(Opened(() => new UpdateChecker().ApplyDefaults())));
        stub.Settings.Releases.Remove("1.2.0.0");
        Assert.Empty(Opened(() => new UpdateChecker().ApplyDefaults()));
        Palette.lck = $"http://127.0.0.1:{StubServerFixture.FreePort()}/program/newest-version";
        Assert.Equal("Update Information", Assert.Single(Opened(() => new UpdateChecker().ApplyDefaults())).Text);
    }

    [Fact]
    public void PathCheck_MissingFolder_NotFoundMessage_ThenEnds()
    {
        var form = Assert.Single(Opened(() => StartupRunner.Main(new[] { library + "-missing" }).Wait()));
        Assert.StartsWith("Not Found", Assert.IsType<MessageOutForm>(form).Controls["msgText"].Text);
    }

    [Fact]
    public void BehindLicence_MainWindowOpensWithItsStrips()
    {
        var ui = BehindLicence();
        var main = ui.Next<MainForm3>();
        var strips = ui.On(main, () => main.Controls.OfType<ToolStrip>().ToList());
        Assert.Equal(3, strips.Count);
        Assert.Same(strips[0].Renderer, strips[1].Renderer);
        Assert.IsType<MenuStrip>(strips[2]);
        main.Invoke(new Action(main.Close));
        Assert.Single(ui.Ends());
    }

    [Fact]
    public void BehindLicence_OldCells_QuestionAnsweredOk_OpensProgressForm()
    {
        File.WriteAllText(Path.Combine(library, "V41CELLS.lib"), "");
        var ui = BehindLicence();
        var question = ui.Next<ConfirmForm>();
        question.Invoke(new Action(() => question.AcceptButton.PerformClick()));
        var progress = ui.Next<ProgressForm>();
        progress.Invoke(new Action(progress.Close));
        Assert.Equal(new[] { "ConfirmForm", "ProgressForm", "MainForm3" }, ui.Ends().Select(f => f.GetType().Name));
    }

    [Fact]
    public void ImportCommand_SignsIn_OpensImportForm_PartReachesLoaderImpl()
    {
        File.Delete(Path.Combine(Log.GetDefaultDir(), "ultralibrairan.tk"));
        var ui = BehindLicence();
        var main = ui.Next<MainForm3>();
        main.Invoke(new Action(() => main.MainMenuStrip.Items[0].PerformClick()));
        var import = ui.Next<ULImportForm>();
        Control Find(string text) => ui.On(import, () => import.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Append(c)).FirstOrDefault(c => c.Text.StartsWith(text)));
        ui.Until(() => Find("2 manufacturers"));
        ui.On(import, () => { ((Button)Find("Search")).PerformClick(); return 0; });
        ui.Until(() => Find("4 parts found"));
        ui.On(import, () =>
        {
            var grid = import.Controls.OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows[0].Cells[0];
            ((Button)Find("Import")).PerformClick();
            return 0;
        });
        ui.Until(() => Find("Imported "));
        import.Invoke(new Action(import.Close));
        main.Invoke(new Action(main.Close));
        ui.Ends();
    }
}
