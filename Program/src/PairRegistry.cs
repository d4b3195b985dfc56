/*
 * Holds four static Pair instances, each created once and shared program-wide.
 */
using System.Windows.Forms;
using Builder.Base.db;

internal sealed class PairRegistry
{
	public static Pair FirstPair = new Pair();

	public static Pair SecondPair = new Pair();

	public static Pair ThirdPair = new Pair();

	public static Pair FourthPair = new Pair();
}
