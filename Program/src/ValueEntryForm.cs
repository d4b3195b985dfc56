/*
 * Entry window whose constructor only runs the designer setup method bxm.
 */
using System.Windows.Forms;

public sealed partial class ValueEntryForm : Form
{
    public ValueEntryForm()
    {
        bxm();
    }
}
