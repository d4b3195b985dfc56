/*
 * Dialog whose cnn setup adds one OK button that returns DialogResult.OK and answers Enter.
 */
using System.Windows.Forms;

public sealed partial class ConfirmForm : Form
{
    public ConfirmForm()
    {
        cnn();
    }
}
