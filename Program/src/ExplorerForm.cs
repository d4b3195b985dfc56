/// <summary>
/// The PDF view that PdfFindForm searches.
/// </summary>
public sealed class ExplorerForm : Form
{
}
