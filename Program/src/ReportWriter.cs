/// <summary>
/// Empty class with only a public no-argument constructor.
/// </summary>
internal sealed class ReportWriter
{
    public ReportWriter()
    {
    }

    /// <summary>
    /// Called when the pad tool closes; a report writer keeps no state to reset.
    /// </summary>
    internal static void ezr()
    {
    }
}
