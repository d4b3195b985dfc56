/*
 * Builds the cell-removal prompt. It picks the warning text from removeAll or the cache's mch
 * result, and starts the selected and removed lists empty.
 */
using System;
using System.Windows.Forms;

internal sealed partial class ProgressForm : Form
{
    internal ProgressForm(DataCache dataCache, bool removeAll)
    {
        // cnc creates Label1, so it must run before the text is set.
        cnc();
        cache = dataCache;
        // mch is not called when removeAll is already true.
        if (removeAll || dataCache.mch())
        {
            Label1.Text = "Remove V41 Cells from Library?" + Environment.NewLine + "This will remove these cells from ALL PACKS." + Palette.lau + Palette.lax + "!!!!!!!!!!!!!!!!";
        }
        else
        {
            Label1.Text = "Remove V4x Cells from Library?";
        }

        selectedItems = [];
        removedItems = [];
    }
}
