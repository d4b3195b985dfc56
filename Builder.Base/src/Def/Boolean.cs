/*
 * Converts 0/1 flags to the lower-case strings "false" and "true" and back, whereas Bool writes
 * capitalised names.
 */
using System;

namespace Builder.Base.Def
{
    public class Boolean
    {
        public const int FALSE = 0;
        public const int TRUE = 1;

        /// <summary>
        /// Integers other than 0 and 1 give an empty string.
        /// </summary>
        public static String getCode(int name)
        {
            if (name == FALSE)
                return "false";
            if (name == TRUE)
                return "true";

            return "";
        }
        /// <summary>
        /// Only the exact spellings true/True and false/False are recognised; everything else maps
        /// to FALSE.
        /// </summary>
        public static int getCode(String name)
        {
            if (name == "true")
                return TRUE;
            if (name == "True")
                return TRUE;
            if (name == "false")
                return FALSE;
            if (name == "False")
                return FALSE;

            return FALSE;
        }
    }
}
