using System.Windows.Forms;
internal sealed class PageCounter
{
    /// <summary>
    /// Static, so every instance shares it.
    /// </summary>
    private static int pageCount = 0;
    public PageCounter()
    {
    }

}
