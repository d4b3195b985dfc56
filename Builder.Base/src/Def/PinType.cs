/*
 * Holds three groups of pin constants whose values overlap, and maps only the NOT_POPULATED flag
 * to and from the text "Hidden".
 */
namespace Builder.Base.Def
{
	public class PinType
	{
        public const int UNKNOWN 			= 0;
		public const int SCALAR 			= 1;
		public const int MEMBER_BUS 		= 2;
		public const int MEMBER_VECTOR 		= 3;
		public const int BUS 				= 4;
		public const int VECTOR 			= 5;
		public const int MEMBER_GROUP 		= 6;

		public const int INHERITED 			= 0;
		public const int ELECTRICAL 		= 1;
		public const int MECHANICAL 		= 2;

		public const int NOT_POPULATED 		= 1;

		/// <summary>
		/// Any value of 1 returns "Hidden", including SCALAR and ELECTRICAL, so pass a population
		/// flag here.
		/// </summary>
		static public string getCode(int code)
		{
			if (code == NOT_POPULATED)
				return "Hidden";
			else
				return "";
		}

		static public int getCode(string code)
		{
			if (code == "Hidden")
				return NOT_POPULATED;
			else
				return UNKNOWN;
		}
	}
}
