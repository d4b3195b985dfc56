/*
 * Maps package lead-style descriptions to small integer codes and back; parsing is by prefix, so
 * any text after the recognised words is ignored.
 */
using System;

namespace Builder.Base.Def
{
    public class CalculatorStackType
    {
        public const int UNKNOWN = 0;
        public const int AREA_ARRAY = 1;
        public const int NO_LEAD = 2;
        public const int J_LEADED = 3;
        public const int GULLWING_LEAD = 4;
        public const int POST_LEAD = 5;


        /// <summary>
        /// Prefix tests are case-sensitive, so "Gull Wing 0.5" gives GULLWING_LEAD but "gull wing"
        /// gives UNKNOWN. Both "Post Lead" and "ThruHole" map to POST_LEAD. A null name throws,
        /// because StartsWith is called on it.
        /// </summary>
        public static int getCode(String name)
        {
            if (name.StartsWith("Area Array"))
                return AREA_ARRAY;

            if (name.StartsWith("No Lead"))
                return NO_LEAD;

            if (name.StartsWith("J Leaded"))
                return J_LEADED;

            if (name.StartsWith("Gull Wing"))
                return GULLWING_LEAD;

            if (name.StartsWith("Post Lead"))
                return POST_LEAD;

            if (name.StartsWith("ThruHole"))
                return POST_LEAD;


            return UNKNOWN;
        }

        /// <summary>
        /// POST_LEAD always renders as "Post Lead", so a "ThruHole" input does not come back
        /// unchanged; UNKNOWN and unlisted codes give an empty string.
        /// </summary>
        public static String getCode(int name)
        {
            if (name == AREA_ARRAY)
                return "Area Array";
            if (name == NO_LEAD)
                return "No Lead";
            if (name == J_LEADED)
                return "J Leaded";
            if (name == GULLWING_LEAD)
                return "Gull Wing";
            if (name == POST_LEAD)
                return "Post Lead";

            return "";
        }

    }
}
