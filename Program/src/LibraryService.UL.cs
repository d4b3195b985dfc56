using Builder.LormeVik.Config;

internal sealed partial class LibraryService
{
    private ULApiService ulClient;

    /// <summary>
    /// One client for the whole session, made on first use, so a sign-in holds for every later call.
    /// </summary>
    internal ULApiService GetUlClient() => ulClient ??= new ULApiService();
}
