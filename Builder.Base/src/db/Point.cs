/*
 * A mutable integer coordinate pair whose fields start at 0.
 */
namespace Builder.Base.db
{
	public class Point
	{
		public int x; 
		public int y;
	}
}
