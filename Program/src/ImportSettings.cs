/*
 * Declares an empty sealed class; it holds no state or behavior.
 */
using System.Windows.Forms;
using Builder.Base.db;

internal sealed class ImportSettings
{
}
