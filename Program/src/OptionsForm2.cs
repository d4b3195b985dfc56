/*
 * Options window that builds its controls and centres on its parent. On closing it calls the
 * ReportWriter, ToolBarState and ViewerState hooks, refreshes Palette.lbu, and clears
 * SharedServices.Commands.
 */
using System.Windows.Forms;

public sealed partial class OptionsForm2 : Form
{
    public OptionsForm2()
    {
        bzw();
        CenterToParent();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        ReportWriter.ezr();
        ToolBarState.fhq();
        ViewerState.eyl();
        Palette.lbu.Refresh();
        SharedServices.Commands = null;
    }
}
