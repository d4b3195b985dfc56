/*
 * Converts length units between codes, short text and a display description. Anything
 * unrecognized, INCHES included, resolves to millimeters.
 */
using System;

namespace Builder.Base.Def
{
	public class Units
	{
		public const int MM 	= 0;
		public const int MILS 	= 1;
		public const int INCHES = 2;

		/// <summary>
		/// Text must be exactly "mm" or "mils". Any other text, such as "MM", returns MM.
		/// </summary>
		static public int getCode(string code)
		{
			if (code == "mm")
				return MM;
			else if (code == "mils")
				return MILS;
			else 
				return MM;
		}

		static public String getCode(int code)
		{
			if (code == MM)
				return "mm";
			else if (code == MILS)
				return "mils";
			else 
				return "mm";
		}

		static public String getCodeDesc(int code)
		{
			if (code == MM)
				return "Millimeters";
			else if (code == MILS)
				return "Mils";
			else 
				return "Millimeters";
		}
	}
}
