internal static partial class StartupRunner
{
    /// <summary>
    /// The licence session: the program's only ExtractionBase, over el_util.dll.
    /// </summary>
    private static ExtractionBase LoadProject() => new ElNativeMethods();
}
