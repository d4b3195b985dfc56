/// <summary>
/// The sender passed to IActionHandler and IChangeListener.
/// </summary>
public sealed class EventSource
{
}
