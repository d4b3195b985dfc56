/*
 * Maps side names to codes from 0 to 7 and back, with 0 meaning unknown.
 */
using System;

namespace Builder.Base.Def
{
    public class Direction
    {
        public const int UNKNOWN = 0;
        public const int RIGHT = 1;
        public const int TOP = 2;
        public const int LEFT = 3;
        public const int BOTTOM = 4;
        public const int HIDDEN = 5;
        public const int FRONT = 6;
        public const int BACK = 7;

        /// <summary>
        /// Trims spaces from both ends and lowercases before comparing, so " Left " gives LEFT (3);
        /// null, empty or unmatched text gives UNKNOWN (0). FRONT and BACK have no text form here,
        /// so "front" also gives 0.
        /// </summary>
        public static int getCode(string code)
        {
            if (code == null) return 0;

            code = code.TrimEnd(' ');
            code = code.TrimStart(' ');
            code = code.ToLower();

            if (code == "right") return RIGHT;
            else if (code == "top") return TOP;
            else if (code == "left") return LEFT;
            else if (code == "bottom") return BOTTOM;
            else if (code == "hidden") return HIDDEN;
            else return UNKNOWN;
        }

        /// <summary>
        /// Only codes 1 to 5 get a name, capitalized; 0, FRONT (6), BACK (7) and any other value
        /// return the empty string.
        /// </summary>
        public static string getCode(int code)
        {
            if (code == RIGHT) return "Right";
            else if (code == 2) return "Top";
            else if (code == 3) return "Left";
            else if (code == 4) return "Bottom";
            else if (code == 5) return "Hidden";
            else return "";
        }

    }
}
