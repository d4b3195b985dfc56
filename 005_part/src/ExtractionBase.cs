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
}
