/*
 * Declares an empty sealed class; it holds no members at all.
 */
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;
using Builder.PDF.Core;


internal sealed class ShapeCatalog
{
}
