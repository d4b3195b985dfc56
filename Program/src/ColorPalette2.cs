/*
 * Declares an empty public sealed class with no members.
 */
using System.Windows.Forms;
using Builder.Base.db;

public sealed class ColorPalette2
{
}
