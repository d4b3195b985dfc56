/*
 * Declares twelve static TextBox fields for diameters, lengths, pin text, line widths and pin-name
 * and symbol character sizes, shared across all instances.
 */
using System.Windows.Forms;

internal sealed class CoordinateEditor
{
	private static TextBox diameter;

	private static TextBox diameter_for_text;

	private static TextBox length;

	private static TextBox pin_text;

	private static TextBox pinshow_length;

	private static TextBox line_width;

	private static TextBox pin_groupname_line_width;

	private static TextBox pin_groupname_align_line;

	private static TextBox pinname_charheight;

	private static TextBox pinname_charwidth;

	private static TextBox symbol_charheight;

	private static TextBox symbol_charwidth;
}
