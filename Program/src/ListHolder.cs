/*
 * Holds one private static dbList, created once and shared by instances.
 */
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;

internal sealed class ListHolder
{
	private static dbList dyInfoOfPackage = new dbList();
}
