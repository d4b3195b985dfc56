/// <summary>
/// The library behind the main window: its data cache, the finder that found the library path
/// and the update checker, and (LibraryService.UL.cs) the client of the online part library.
/// </summary>
internal sealed partial class LibraryService
{
    private Form mainForm;
    private DataCache cache;
    private LibraryFolderFinder folderFinder;
    private UpdateChecker updateChecker;

    internal LibraryService(Form mainForm, DataCache cache)
    {
        this.mainForm = mainForm;
        this.cache = cache;
    }

    internal void Attach(LibraryFolderFinder libraryFolderFinder) => folderFinder = libraryFolderFinder;

    internal void Attach(UpdateChecker checker) => updateChecker = checker;
}
