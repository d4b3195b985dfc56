/*
 * Two mode constants for tables, AUTO (0) and MANUAL (1), with no conversion methods.
 */
namespace Builder.Base.Def
{
	public class Table
	{
		public const int AUTO		    = 0;
		public const int MANUAL 		= 1;
	}
}
