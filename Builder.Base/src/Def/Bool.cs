/*
 * Converts between the integer flags FALSE (0) and TRUE (1), the strings "True" and "False", and
 * the bool type, with anything it does not recognise falling back to false.
 */
using System;

namespace Builder.Base.Def
{
    public class Bool
    {
        public const int FALSE = 0;
        public const int TRUE = 1;

        /// <summary>
        /// Matches only the exact spellings True/true and False/false; other text such as "TRUE" or
        /// "yes" yields FALSE, and a null string also falls through to FALSE without throwing.
        /// </summary>
        public static int rtnBoolFromStrg(String name)
        {
            if (name == "True")
                return TRUE;

            if (name == "False")
                return FALSE;

            if (name == "true")
                return TRUE;

            if (name == "false")
                return FALSE;

            return FALSE;
        }

        public static bool rtnBoolFromString(String name)
        {
            if (name == "True")
                return true;

            if (name == "False")
                return false;

            if (name == "true")
                return true;

            if (name == "false")
                return false;

            return false;
        }

        /// <summary>
        /// Only 0 and 1 have names; any other integer, such as 2, returns an empty string.
        /// </summary>
        public static String rtnBool(int name)
        {
            if (name == FALSE)
                return "False";
            if (name == TRUE)
                return "True";

            return "";
        }

        public static int rtnBool(bool name)
        {
            if (name == true)
                return Bool.TRUE;
            if (name == false)
                return Bool.FALSE;
            return Bool.FALSE;
        }
    }
}
