/*
 * Declares static fields, shared by all instances, for a help GridPanel, six combo boxes for
 * justification, rotation and other options, and three margin text boxes.
 */
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;


internal sealed class FieldPanel2
{
	private static GridPanel helpItem;

	private static ComboBox comboBox_SSR_Option;

	private static ComboBox pinnameTextJustify;

	private static ComboBox pinnameRotateTextBox;

	private static ComboBox pinnumberTextJustify;

	private static ComboBox pinnumberRotateTextBox;

	private static ComboBox compressionRatioTextBox;

	private static TextBox topMarginTextBox;

	private static TextBox leftMarginTextBox;

	private static TextBox rightMarginTextBox;
}
