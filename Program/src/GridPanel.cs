/// <summary>
/// The panel that holds a holder's grid.
/// </summary>
internal sealed class GridPanel : Panel
{
}
