/*
 * Declares an empty sealed class with no members at all.
 */
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;

internal sealed class FilterCatalog
{
}
