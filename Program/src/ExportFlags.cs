using System.Windows.Forms;
/// <summary>
/// Both flags start off.
/// </summary>
internal sealed class ExportFlags
{
    public static bool enableExport = false;
    public static bool enableImport = false;

    public ExportFlags()
    {
    }
}
