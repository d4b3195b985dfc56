/*
 * Tool window whose constructor only runs the designer setup method lzp.
 */
using System.Windows.Forms;

public sealed partial class ToolForm : Form
{
    public ToolForm()
    {
        lzp();
    }
}
