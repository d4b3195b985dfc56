/*
 * Declares static fields, shared by all instances, for a help GridPanel, six combo boxes for pin
 * text, rotation and paper size, six text boxes for unit, margins and scale, and one check box.
 */
using System.Windows.Forms;
using Builder.Base.db;

internal sealed class FilterPanel2
{
	private static GridPanel helpItem;

	private static ComboBox comboBoxDevicePinName;

	private static ComboBox pinnumberTextJustify;

	private static ComboBox pinnumberRotate;

	private static ComboBox pinnameTextJustify;

	private static ComboBox pinnameRotate;

	private static ComboBox paperSize;

	private static TextBox unit;

	private static TextBox topMarginBox;

	private static TextBox LeftMarginBox;

	private static TextBox RightMarginBox;

	private static CheckBox checkBexVer;

	private static TextBox bottomMarginBox;

	private static TextBox scaleBox;
}
