/*
 * Encodes placement orientation as eight codes, four plain rotations plus mirrored variants. It
 * converts between those codes, their text names and degrees. Unrecognized input in any direction
 * falls back to R0.
 */
using System;

namespace Builder.Base.Def
{
	public class Rotation
	{
		public const int R0 	= 0;
		public const int R90 	= 1;
		public const int R180 	= 2;
		public const int R270 	= 3;
		public const int MX 	= 4;
		public const int MY 	= 5;
		public const int MXR90 	= 6;
		public const int MYR90 	= 7;

		/// <summary>
		/// Both bare degrees and R-prefixed names are accepted. "90" and "R90" both give R90 (1),
		/// and getCode(1) returns "R90", so output always uses the prefixed form.
		/// </summary>
		static public int getCode(string code)
		{
			if (code == "0")
				return R0;
			else if (code == "90")
				return R90;
			else if (code == "180")
				return R180;
			else if (code == "270")
				return R270;
			else if (code == "R0")
				return R0;
			else if (code == "R90")
				return R90;
			else if (code == "R180") 
				return R180;
			else if (code == "R270") 
				return R270;
			else if (code == "MX") 
				return MX;
			else if (code == "MY") 
				return MY;
			else if (code == "MXR90") 
				return MXR90;
			else if (code == "MYR90") 
				return MYR90;
			else 
				return R0;
		}

		static public String getCode(int code)
		{
			if (code == R0)
				return "R0";
			else if (code == R90)
				return "R90";
			else if (code == R180)
				return "R180";
			else if (code == R270)
				return "R270";
			else if (code == MX)
				return "MX";
			else if (code == MY)
				return "MY";
			else if (code == MXR90)
				return "MXR90";
			else if (code == MYR90)
				return "MYR90";
			else 
				return "R0";
		}
		
		/// <summary>
		/// Only the four plain rotations have an angle. MX, MY, MXR90 and MYR90 return 0, so
		/// mirroring and any rotation that comes with it are not in the result.
		/// </summary>
		static public double getDegrees(int code)
		{
			if (code == R0)
				return 0;
			else if (code == R90)
				return 90;
			else if (code == R180)
				return 180;
			else if (code == R270)
				return 270;
			else 
				return 0;
		}
	}
}
