/*
 * Holds three public static text defaults, for title, caption and footer, each starting as an
 * empty string.
 */
using Builder.Base;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;

internal sealed class TextDefaults
{
    public TextDefaults()
    {
    }

    public static string DefaultTitle = string.Empty;

    public static string DefaultCaption = string.Empty;

    public static string DefaultFooter = string.Empty;
}
