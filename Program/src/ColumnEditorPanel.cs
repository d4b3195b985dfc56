/*
 * Declares static fields, shared by all instances, for a pin-side combo box and six text boxes for
 * lengths, heights, width, margin and angle.
 */
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;

internal sealed class ColumnEditorPanel
{
	private static ComboBox pinSide;

	private static TextBox lengthTextBox;

	private static TextBox height2TextBox;

	private static TextBox height3TextBox;

	private static TextBox widthTextBox;

	private static TextBox marginTextBox;

	private static TextBox anglePolarityMarkTextBox;
}
