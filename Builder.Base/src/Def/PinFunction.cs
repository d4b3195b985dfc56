/*
 * Translates pin function codes between integer constants and text names, in both directions.
 * getCode(string) accepts several spellings for NEGATIVE and returns UNKNOWN for null or any
 * unmatched text. getCode(int) returns one name per code, or an empty string when the code has no
 * name.
 */
using System;

namespace Builder.Base.Def
{
	public class PinFunction
	{
        public const int UNKNOWN 			= 0;
        public const int NEGATIVE 			= 1;
        public const int NON_LOGIC 			= 2;
        public const int CLOCK 				= 3;
        public const int DIRECTION 			= 4;
        public const int BUFFER 			= 5;
		public const int TRI_STATE 			= 6;
        public const int ZERO_LENGTH 		= 7;
        public const int OVERBAR			= 8;
        public const int ZERO_LENGTH_INVISIBLE 	= 9;
        public const int INVISIBLE 		    = 10;

		/// <summary>
		/// Matching is exact and case-sensitive. "Neg" and "N" also give NEGATIVE (1), but
		/// getCode(1) writes back "Negative", so a round trip normalizes the spelling. No text
		/// yields OVERBAR.
		/// </summary>
		static public int getCode(String code)
		{
			if (code == null)
				return UNKNOWN;

			if (code == "Negative")
				return NEGATIVE;
			else if (code == "Neg")
				return NEGATIVE;
			else if (code == "N")
				return NEGATIVE;
			else if (code == "Direction")
				return DIRECTION;
			else if (code == "Buffer") 
				return BUFFER;
			else if (code == "Non Logic")
				return NON_LOGIC;
			else if (code == "Tri-state")
				return TRI_STATE;
			else if (code == "Clock")
				return CLOCK;
			else if (code == "Zero-length")
				return ZERO_LENGTH;
			else if (code == "Zero-length_Invisible")
				return ZERO_LENGTH_INVISIBLE;
			else if (code == "Invisible")
				return INVISIBLE;
			else
				return UNKNOWN;
		}

		/// <summary>
		/// OVERBAR and UNKNOWN both fall through to the empty string.
		/// </summary>
		static public String getCode(int code)
		{
			if (code == NEGATIVE)
				return "Negative";
			else if (code == DIRECTION)
				return "Direction";
			else if (code == BUFFER)
				return "Buffer";
			else if (code == NON_LOGIC)
				return "Non Logic";
			else if (code == CLOCK)
				return "Clock";
			else if (code == TRI_STATE)
				return "Tri-state";
			else if (code == ZERO_LENGTH)
				return "Zero-length";
			else if (code == ZERO_LENGTH_INVISIBLE)
				return "Zero-length_Invisible";
			else if (code == INVISIBLE)
				return "Invisible";
			else
				return "";
		}
	}
}
