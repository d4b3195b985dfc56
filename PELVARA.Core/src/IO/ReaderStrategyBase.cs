using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using PELVARA.Core.IO.Scanner;
using PELVARA.Core.Models;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.IO
{
    /// <summary>
    /// Base for format-specific readers. Derived classes supply one Read overload per model type
    /// and pull tokens through Scanner().
    /// </summary>
    public abstract class ReaderStrategyBase : IReaderStrategy
    {
        
        public abstract void Read(Library lib);

        public abstract void Read(PadShapeInstance padShape);

        public abstract void Read(PadStack padStack);

        public abstract void Read(Pattern pattern);

        public abstract void Read(TextStyle textStyle);

        public abstract void Read(Pad pad);

        public abstract void Read(Arc arc);

        public abstract void Read(Text text);

        public abstract void Read(Line line);

        public abstract void Read(Polygon polygon);

        public abstract void Read(AttributeItem attribute);

        public abstract void Read(Wizard wizard);

        public abstract void Read(RelatedFile relatedFile);

        public abstract void Read(Symbol symbol);

        public abstract void Read(Pin pin);

        public abstract void Read(PinName pinName);

        public abstract void Read(PinDesignator pinDesignator);

        public abstract void Read(SuperComponent superComponent);

        public abstract void Read(AlternateComponent alternateComponent);

        public abstract void Read(Component component);

        public abstract void Read(ComponentPin componentPin);

        public abstract void Read(AttachedSymbol attachedSymbol);
        
        public abstract void Read(PadNum padNum);

        public abstract void Read(TemplateData templateData);

        protected Library ActiveLibrary { get; set; }

        #region Constructor(s) ---

        /// <summary>
        /// The scanner and the target library are fixed here, for the lifetime of the reader.
        /// </summary>
        public ReaderStrategyBase(IScanner scanner, Library lib)
        {
            m_Scanner = scanner; //Scanner for tokens
            ActiveLibrary = lib; //Library being read
        }

        #endregion //---

        #region Methods ---

        /// <summary>
        /// Performs reading for this object - Should be done in the derived classes
        /// </summary>
        public void Read()
        {
            // Entry point. It dispatches to the derived Read(Library) for the library given to the
            // constructor.
            Read(ActiveLibrary);
        }

        /// <summary>
        /// Returns the Constructor-provided IScanner object.
        /// </summary>
        /// <returns>IScanner</returns>
        protected IScanner Scanner()
        {
            return m_Scanner;
        }

        /// <summary>
        /// Converts strings separated by a delimiter to a Point
        /// Should be a string that has X Y values, ex "20.3,45.5"
        /// </summary>
        /// <param name="value"></param>
        /// <param name="delim"></param>
        protected Point StringToPoint(String value, char delim = ',')
        {
            // A value with no delimiter or with more than one, such as "1,2,3", is rejected. A
            // null value throws NullReferenceException from Split.
            string[] split = value.Split(delim);
            if (split.Count() != 2)
            {
                throw new Exception("Invalid StringToPoint conversion: " + value);
            }

            // The invariant culture means "20.3" always parses with a dot as the decimal
            // separator, whatever the machine locale. A non-numeric part throws FormatException.
            double x = Convert.ToDouble(split[0], CultureInfo.InvariantCulture);
            double y = Convert.ToDouble(split[1], CultureInfo.InvariantCulture);

            return new Point() { X = x, Y = y };
        }

        /// <summary>
        /// Converts a String in the form: PROPERTY Param1 Param2 ... to a key, value pair
        /// </summary>
        /// <param name="value"></param>
        protected KeyValuePair<String, String> StringToPair(String value)
        {
            // Tokens are either a double-quoted run or a run with no spaces. So "NAME \"a b\" c"
            // gives the tokens NAME, "a b" and c.
            List<string> splitList = (from Match m in Regex.Matches(value, @"[\""].+?[\""]|[^ ]+") select m.Value).ToList();

            // There need to be at least two values (a key and a value) for the conversion to be meaningful
            if (splitList.Count() < 2)
            {
                throw new Exception("Invalid StringToPair conversion: " + value);
            }

            String key = splitList[0].Trim('\"');
            // The value is everything after the first token and one separator character, not just
            // the second token. So "NAME \"a b\" c" gives the key NAME and the value `"a b" c`
            // with only the outer quotes trimmed. This assumes a single space follows the key.
            String val = value.Substring(splitList[0].Length + 1).Trim('\"');

            return new KeyValuePair<String, String>(key, val);
        }

        #endregion //---

        #region Members ---

        /// <summary>
        /// This variabled is used to store the IScanner this object to be derived
        /// from it, saving the caller from supplying the IScanner on each read.
        /// </summary>
        private readonly IScanner m_Scanner;

        #endregion //---

    }
}
