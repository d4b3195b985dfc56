/*
 * Converts label visibility settings between codes and text. The two methods mirror each other, so
 * each of the four codes survives a round trip.
 */
using System;

namespace Builder.Base.Def
{
	public class Visibility
	{
		public const int BOTH 	= 0;
		public const int NAME 	= 1;
		public const int VALUE 	= 2;
		public const int NONE 	= 3;

		/// <summary>
		/// Unrecognized text gives BOTH, while an unrecognized code in getCode(int) gives an empty
		/// string.
		/// </summary>
		static public int getCode(string code)
		{
			if (code == "Both")
				return BOTH;
			else if (code == "Value") 
				return NAME;
			else if (code == "Name") 
				return VALUE;
			else if (code == "None") 
				return NONE;
			else 
				return BOTH;
		}

		static public String getCode(int code)
		{
			if (code == BOTH)
				return "Both";
			else if (code == NAME)
				return "Value";
			else if (code == VALUE)
				return "Name";
			else if (code == NONE)
				return "None";
			else
				return "";
		}
	}
}
