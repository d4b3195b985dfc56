using System.Text;
using Builder.PDF.Core;
using Builder.Base.Logging;
public abstract class ExtractionBase
{
    /// <summary>
    /// 360000 ms is six minutes; the value is static and public.
    /// </summary>
    public static int timeoutMs = 360000;

    /// <summary>
    /// Subclasses must implement both overloads and the three other members below.
    /// </summary>
    protected abstract int __n4c8c9225472bf00be1fa20a6(StringBuilder builder);
    protected abstract bool __n4c8c9225472bf00be1fa20a6(int[] values, StringBuilder builder);
    protected abstract void __n50d7e7ddae138497b326ce77(int[] values);
    protected abstract bool __nbce4fe49b5246d5393f2b381();
    protected abstract string __n50d7e7ddae138497b326ce77();

    /// <summary>
    /// Starts the licence session: sets the location, then checks the feature out. On a refusal
    /// the library's message is logged and false is returned.
    /// </summary>
    public bool ffk()
    {
        if (__nbce4fe49b5246d5393f2b381() && __n4c8c9225472bf00be1fa20a6(new int[1], new StringBuilder(1024)))
        {
            return true;
        }
        Log.Info(__n50d7e7ddae138497b326ce77());
        return false;
    }

    /// <summary>
    /// Ends the licence session: gives back the feature it checked out (Palette.lfc, the one the
    /// caller names).
    /// </summary>
    public void ffk(string feature) => __n50d7e7ddae138497b326ce77(new int[0]);
}
