/*
 * Declares static fields for a help GridPanel and five combo boxes, including pin-name and
 * pin-number justification and rotation.
 */
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;

internal sealed class LookupComboPanel
{
	private static GridPanel helpItem;

	private static ComboBox Item;

	private static ComboBox pinnameTextJustify;

	private static ComboBox pinnameRotate;

	private static ComboBox pinnumberTextJustify;

	private static ComboBox pinnumberRotate;
}
