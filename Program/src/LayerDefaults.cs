/*
 * Declares an empty sealed class with no fields or methods.
 */
using System.Windows.Forms;


internal sealed class LayerDefaults
{
}
