/// <summary>
/// The library behind the main window: its data cache, the downloader that found the library path
/// and the update checker, and (LibraryService.UL.cs) the client of the online part library.
/// </summary>
internal sealed partial class LibraryService
{
    private Form mainForm;
    private DataCache cache;
    private ContentDownloader downloader;
    private UpdateChecker updateChecker;

    internal LibraryService(Form mainForm, DataCache cache)
    {
        this.mainForm = mainForm;
        this.cache = cache;
    }

    internal void egi(ContentDownloader contentDownloader) => downloader = contentDownloader;

    internal void egi(UpdateChecker checker) => updateChecker = checker;
}
