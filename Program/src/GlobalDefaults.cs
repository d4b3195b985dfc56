/*
 * Keeps a private flag and counter plus a public default scale, all static.
 */
using System.Windows.Forms;
using Builder.Base.db;



internal sealed class GlobalDefaults
{
    private static bool flag;

	public static double DefaultScale;

	private static int counter;
}
