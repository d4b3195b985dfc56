/*
 * Declares eleven static TextBox fields, shared by all instances, for PDF paths, a proxy, a
 * temporary directory and other settings.
 */
using System.Windows.Forms;
using Builder.Base.db;

internal sealed class InputFieldPanel
{
	private static TextBox LfxPath;

	private static TextBox pdfLib;

	private static TextBox pdfPart;

	private static TextBox pdfData;

	private static TextBox UlUrl;

	private static TextBox LibraburianId;

	private static TextBox HttpProxy;

	private static TextBox TemporaryDirectory;

	private static TextBox LaustomerId;

	private static TextBox LaustomerPassword;

	private static TextBox UlApiCount;
}
