/// <summary>
/// Empty class with only a public no-argument constructor.
/// </summary>
internal sealed class ToolBarState
{
    public ToolBarState()
    {
    }

    /// <summary>
    /// Called when the pad tool closes; the tool bar keeps no state to reset.
    /// </summary>
    internal static void fhq()
    {
    }
}
