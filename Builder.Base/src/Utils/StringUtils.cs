using Builder.Base.db;

namespace Builder.Base.Utils
{
    /// <summary>
    /// Text helpers for names that are written to XML, pin lists and sort keys.
    /// </summary>
    public class StringUtils
    {
        /// <summary>
        /// A prefix match where '*' in the filter matches any single character. Example: "R*"
        /// matches "R12", and an empty filter matches everything.
        /// </summary>
        public static bool filter(string strg, string filter)
        {

            int filterLength = filter.Length;  //changed from test in C to .Length
            int strgLength = strg.Length;

            if (filterLength == 0)
                return true;

            // This check keeps strgchars[i] inside the array in the loop below.
            if (strgLength < filterLength)
                return false;

            char[] filterchars = filter.ToCharArray();
            char[] strgchars = strg.ToCharArray();

            for (int i = 0; i < filterLength; i++)
            {
                if (filterchars[i] != '*')
                {
                    if (filterchars[i] != strgchars[i])
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// https://www.c-sharpcorner.com/blogs/adding-backslash-in-string-while-escaping-backslash-in-c-sharp#
        /// </summary>
        /// <param name="strg"></param>
        /// <returns></returns>
        public static string appendSlash(string strg)
        {
            string processedString = "";
            var chars = strg.ToCharArray();
            foreach (char chr in chars)
            {
                // Adds a backslash after every character. Example: "ab" becomes a\b\.
                processedString += chr + "\\";  //"\\" is backslash character
            }
            return processedString;
        }

        /// <summary>
        /// Gives a rough text width of length times height divided by 2. Example: 6 characters at
        /// height 10 gives 30.
        /// </summary>
        public static int boundString(string strg, int height)
        {
            int length = strg.Length;

            return length * height * 100 / 200;
        }

        /// <summary>
        /// Is only used for text strings so replace a object with string
        /// we need to know what an empty string is vs a missing string
        /// that is why we have this code
        /// </summary>
        /// <param name="name"></param>
        /// <returns>string blank if null</returns>
        public static string normalizeString(object name)
        {
            // Gives a blank string for null, so callers can always call string methods on the
            // result.
            if (name == null)
                return "";
            return name.ToString();
        }

        /// <summary>
        /// we need to convert < and > to ( and ) in element names and text
        /// because they will error out in the xml reader
        /// normally they are for the filter and in vhdl code
        /// You can still do a search for <> in KiCad because the ki*.json does not change
        /// but the image file does, and the #text field
        /// NOTE: file paths will get converted DB is using full file paths
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string normalizeStringXML(object name)
        {
            // Angle brackets are turned into parentheses. Double quotes, ampersands and single
            // quotes are removed, not escaped.
            if (name == null)
                return "";
            string replaceCharacterLeftAngleBracket = name.ToString();
            replaceCharacterLeftAngleBracket = replaceCharacterLeftAngleBracket.Replace('<', '(');
            string replaceCharacterRightAngleBracket = replaceCharacterLeftAngleBracket.Replace('>', ')');

            string shiftString = "";
            //split the quote
            string[] lines = replaceCharacterRightAngleBracket.Split(new char[] { '"', '&', '\'' });
            //https://www.c-sharpcorner.com/blogs/how-to-split-a-string-in-c-sharp
            for (var index = 0; index < lines.Length; index++)
            {
                shiftString = shiftString + lines[index];
            } //for loop
            return shiftString;
        } //normalizeStringXML


        /// <summary>
        /// Some strings have trailing blanks
        /// we got an argument exception for a case where we did not have enough for hack32 long names
        /// "BYTE WRITE N 8:1 DEDGED VGA BUFFER AMP"
        /// If we trim these the exception goes away
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        //https://code-maze.com/csharp-how-to-remove-a-part-of-a-string/
        public static string trim(object name)
        {
            // Only spaces are removed. Tabs and other whitespace stay.
            if (name == null)
                return "";
            var str = name.ToString();
            str = str.TrimStart(' ');
            str = str.TrimEnd(' ');
            return str;
        }

        /// <summary>
        /// converts < and > <TIAL> -> TIAL used for bus naming in vdm descripfreference and DrcScript
        /// only used in xml converison
        /// </summary>
        /// <param name="name">unconverted name string</param>
        /// <returns></returns>
        public static string busNameToScalar(string name)
        {
            string scalarName = "";
            // Removes every bracket kind. Example: DATA<3> becomes DATA3, and A[1] becomes A1.
            string[] lines = name.Split(new char[] { '<', '>', '[', ']', '(', ')' });
            for (var index = 0; index < lines.Length; index++)
            {
                scalarName = scalarName + lines[index];
            } //for loop
            return scalarName;
        } //busNametoScalar


        /// <summary>
        /// in SDD it breaks because
        /// item.add("Version="+DateTime.today.day.ToString()+"/"+DateTime.today.month.ToString()+
        /// </summary>
        /// <param name="oldName"></param>
        /// <returns></returns>
        public static string trimBlanks(string oldName)
        {
            // Removes all spaces, including those inside the name. Example: "BYTE WRITE" becomes
            // BYTEWRITE.
            string[] split = oldName.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            string newName = "";
            for (int i = 0; i < split.Length; i++)
            {
                newName += split[i];
            }
            return newName;
        }

        /// <summary>
        /// This routine is for pin names
        /// if it is a number in a pin array pin name just return string and pin array number
        /// Example: if name is A01 then RefString = A and pinArrayNum = 1
        /// this makes the list sort properly
        /// This does not work for inverted (this has a slash at the begining)
        /// Pin(s) named: R02 R01 R03 R04 R41 R09
        /// returns R(01 02 03 04 09 41)
        /// NOTE: obviously STRING switches info back and forth between string and integer
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool rtnPinFix(string name, ref string alphaStrg, ref int number)
        {
            char[] charName = name.ToCharArray();
            string refString = "";
            string numberString = "";

            // we start at the last character of string and work backwards
            int i = charName.Length - 1;
            // Walks back over trailing digits. After the loop, i is the last index before them, or
            // -1 if the whole name is digits.
            for (; i >= 0; i--)
            {
                char chr = charName[i];
                if (!char.IsDigit(chr))
                {
                    break;
                }
            }

            // Example: R041 gives refString R and numberString 041. With all digits, i+1 = 0, so
            // refString is empty.
            refString = name.Substring(0, i + 1);   // from [0 to i] including i
            numberString = name.Substring(i + 1);   // from [i+1 to length)

            if (numberString == "")
                return false;

            alphaStrg = refString;
            // Leading zeros are lost when converting. A digit run too long for an int makes
            // Convert throw.
            number = System.Convert.ToInt32(numberString);
            return true;
        }

        /// <summary>
        /// Splits a string and returns a string array.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string[] splitByWhiteSpace(string name)
        {
            return name.Split(new[] { ' ', ',', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits a string into a dbList.
        /// Tokenizes a string based on "white space" & ',' delimiters.
        /// </summary>
        /// <param name="pList"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static dbList rtnTokenizeParms(dbList pList, string name)
        {
            // Use string Split method.
            string[] words = name.Split(new[] { ' ', ',', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string word in words)
            {
                var pValue = new dbValue();
                // Each token becomes a dbValue added to pList. The list passed in is changed and
                // also returned.
                pValue.Attach(pList.lValue);
                pValue.value = word;
            }
            return pList;
        }

        public static string[] splitByWhiteSpaceAndSlash(string name)
        {
            // '-' is also a delimiter here, so A-B splits into A and B.
            return name.Split(new[] { ' ', '/', ',', '-', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Create a list of string values that have been tokenized at the /
        /// keep the "/" because they ar NOT the sam as eachother
        /// example: IOL1_0M is not the same as /IOL1_0M "roll-over"
        /// </summary>
        /// <param name="pList"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static dbList rtnTokenizeParmsSlashToken(dbList pList, string name)
        {
            // Use string Split method.
            string[] words = name.Split(new[] { ' ', '/', ',', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string word in words)
            {
                var pValue = new dbValue();
                pValue.Attach(pList.lValue);
                pValue.value = word;    // originally used "/" + worrd to mark the "/" option
            }
            return pList;
        }


        /// <summary>
        /// Pad out the number portion of the string so that the list will sort nice
        /// A2 A4 A8 A16 A32 -> A02 A04 A08 A16 A32
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string rtnSortKey(string name)
        {
            char[] charName = name.ToCharArray();
            string refString = "";
            string numberString = "";
            int pinArrayNum = 0;

            // we start at the last character of string and work backwards
            int i = charName.Length - 1;
            for (; i >= 0; i--)
            {
                char chr = charName[i];
                if (!char.IsDigit(chr))
                {
                    break;
                }
            }

            refString = name.Substring(0, i + 1);   // from 0 to i including i
            numberString = name.Substring(i + 1);   // from i+1 to length

            if (numberString == "")
                return refString;

            //this is all stings convert to integer so we can check
            //add the zeros to grow max string of "09,12"
            pinArrayNum = System.Convert.ToInt32(numberString);
            // Numbers below 10 are rebuilt from the int. Example: A007 gives 7, which becomes A07.
            if (pinArrayNum < 10)
                return refString + "0" + pinArrayNum;    // refString + "0" + LAST number


            // Numbers of 10 or more keep their original text, including any leading zeros.
            return refString + numberString;
        }
    }
}
