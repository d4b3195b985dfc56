/*
 * A panel that keeps its scroll position when a child takes focus, after logging its scroll and
 * display positions.
 */
using Builder.Base.Logging;

internal sealed class AutoScrollPanel : Panel
{
    public AutoScrollPanel()
    {
    }

    protected override Point ScrollToControl(Control activeControl)
    {
        Log.Info(StringLookup.lho(-537265188) + base.AutoScrollPosition + StringLookup.lho(-537265174) + DisplayRectangle.Location, []);
        return base.AutoScrollPosition;
    }
}
