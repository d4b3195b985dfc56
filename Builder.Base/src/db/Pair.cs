/*
 * Two points, xy1 and xy2, used as the bBox corners of cells, instances and ports.
 */
namespace Builder.Base.db
{
	public class Pair
	{
		public Point xy1 = new Point();
		public Point xy2 = new Point();
	}
}
