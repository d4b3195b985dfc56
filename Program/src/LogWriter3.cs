/*
 * Holds a static StreamWriter and a static flag shared across instances.
 */
using System.IO;
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;

internal sealed class LogWriter3
{
	private static StreamWriter ls;

	private static bool KWNflag;
}
