/*
 * Lists view kinds as integer codes in two numbered ranges, 1 to 6 (skipping 2) and 10 to 18. It
 * parses text for only a few of them.
 */
namespace Builder.Base.Def
{
	public class Viewtype
	{
		public const int UNKNOWN 		= 0;
		public const int SYMBOL 		= 1;
		public const int SCHEMATIC		= 3;
		public const int SCHEMATIC_PAGE	= 4;
		public const int TOP_SYMBOL		= 5;
		public const int TOP_SCHEMATIC	= 6;

		public const int PACKAGE 		= 10;
		public const int LAYOUT		 	= 11;
		public const int FOOTPRINT 		= 12;
		public const int PADSTACK 		= 13;
		public const int THERMAL 		= 14;
		public const int FUDICIAL 		= 15;
		public const int MECHANICAL 	= 16;
		public const int VIA        	= 17;
		public const int MODEL3D       	= 18;

		/// <summary>
		/// Only four texts are recognized, all in the 13 to 16 range. Any other text, including the
		/// names of the other constants, returns UNKNOWN, and there is no reverse conversion.
		/// </summary>
		static public int getCode(string code)
		{
			if (code == "PadStack")
				return PADSTACK;
			else if (code == "Thermal") 
				return THERMAL;
			else if (code == "Fudicial") 
				return FUDICIAL;
			else if (code == "Mechanical") 
				return MECHANICAL;
			else 
				return UNKNOWN;
		}

	}
}
