/*
 * Converts the two extrusion codes to and from text; both directions fall back to NO_EXTRUDE
 * unless they find an exact match, so lowercase "extrude", null or any code other than 0 gives
 * NO_EXTRUDE.
 */
using System;

namespace Builder.Base.Def
{
    public class Extrusion
    {
        public const int EXTRUDE = 0;
        public const int NO_EXTRUDE = 1;

        public static string getCode(Int32 code)
        {
            if (code == EXTRUDE) return "EXTRUDE";
            else return "NO_EXTRUDE";
        }

        public static Int32 getCode(string code)
        {
            if (code == "EXTRUDE") return EXTRUDE;
            else return NO_EXTRUDE;
        }
    }
}
