/*
 * Dialog that builds its controls first, then keeps the three constructor strings in private
 * fields.
 */
using System.Windows.Forms;

public sealed partial class PathPromptForm : Form
{
    private string firstValue;

    private string secondValue;

    private string thirdValue;

    public PathPromptForm(string first, string second, string third)
    {
        cla();
        firstValue = first;
        secondValue = second;
        thirdValue = third;
    }
}
