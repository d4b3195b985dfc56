/*
 * Scans XLR text held in memory in a StringBuilder, such as BXLReader output, with a single
 * position m_Pos. Line breaks stay in the data, so whitespace skipping and most token readers move
 * across lines and treat '\r' and '\n' as ordinary stop characters. End of data is m_Pos reaching
 * m_DataLength, and PeekChar or NextChar there throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using PELVARA.Core.IO.XLR;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.IO.Scanner
{
    /// <summary>
    /// Concrete Scanner class based on StringBuilder for maximum parsing speed
    /// </summary>
    public class StringBuilderScanner : BaseScanner
    {
        private StringBuilder m_Data;
        private int m_Pos;
        /// <summary>
        /// Cached at construction, so text appended to the builder later is not seen.
        /// </summary>
        private int m_DataLength;


        public StringBuilderScanner(string filepath)
        {
            // ASCII decoding turns each byte above 127 into '?'.
            var fileText = File.ReadAllText(filepath, Encoding.ASCII);
            m_Data = new StringBuilder(fileText);
            m_DataLength = m_Data.Length;
            m_Pos = 0;
        }

        public StringBuilderScanner(StringBuilder data)
        {
            // The caller's builder itself is kept, not a copy; Dispose clears that same builder.
            m_Data = data;
            m_DataLength = m_Data.Length;
            m_Pos = 0;
        }


        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            m_Data.Clear();
            m_DataLength = 0;
        }

        public override char PeekChar()
        {
            if (m_Pos == m_DataLength)
            {
                throw new Exception("End of file error");
            }
            var chr = m_Data[m_Pos];
            return chr;
        }

        public override char NextChar()
        {
            if (m_Pos == m_DataLength)
            {
                throw new Exception("End of file error");
            }
            var chr = m_Data[m_Pos++];
            return chr;
        }

        public override bool EndOfFile()
        {
            return m_Pos == m_DataLength;
        }

        /// <summary>
        /// Consumes spaces as a side effect, then reports whether '\r' or '\n' comes next; the
        /// break itself stays in place.
        /// </summary>
        public override bool EndOfLine()
        {
            TrimSpaces();
            return EndOfFile() || PeekChar() == '\r' || PeekChar() == '\n';
        }

        /// <summary>
        /// TrimStart first skips blank lines and indentation. A word ends at end of data or at a
        /// space or line break, which is consumed; letters, digits and '_' are kept and other
        /// characters are dropped. Example: "Pad (PadNum 1)" gives "Pad" and stops at '('.
        /// </summary>
        public override XLRType NextType()
        {
            TrimStart();

            if (EndOfFile())
            {
                return XLRType.EndOfFile;
            }

            var buffer = new StringBuilder();

            var underComnment = false;

            char cur;
            do
            {
                cur = NextChar();
                if (char.IsLetterOrDigit(cur) || cur == '_')
                {
                    buffer.Append(cur);
                }

                if (cur == '#')
                {
                    underComnment = true;
                }

                if (underComnment || !(cur == ' ' || cur == '\n' || cur == '\r'))
                {
                    continue;
                }

                // A comment is read up to and including its line break, or up to the end of the
                // data when the last line has no break.
                break;
            } while (!EndOfFile() && (!underComnment || cur != '\n' && cur != '\r'));

            if (underComnment) { return XLRType.Comment; }

            return XLRTypeConverter.ConvertToXLRType(buffer.ToString());
        }

        public override string NextDelimitedString()
        {
            return NextDelimitedString('"', '"');
        }

        /// <summary>
        /// There is no end-of-line guard, so a line break is just a non-digit that ends the number
        /// and is consumed. The delimiter and any whitespace after it, line breaks included, are
        /// skipped. Running out of data throws from NextChar, and Convert.ToInt16 throws
        /// FormatException when no digit was read.
        /// </summary>
        public override int NextInt(char delim)
        {
            TrimStart();
            var str = new StringBuilder();
            while (true)
            {
                var c = NextChar();
                if (c == delim)
                {
                    TrimStart();
                    continue;
                }

                if (!char.IsDigit(c))
                {
                    break;
                }

                str.Append(c);
            }

            return Convert.ToInt16(str.ToString());
        }

        public override Point NextPoint()
        {
            var pair = NextPair();
            var first = Convert.ToDouble(pair.Key, CultureInfo.InvariantCulture);
            var second = Convert.ToDouble(pair.Value, CultureInfo.InvariantCulture);
            return new Point { X = first, Y = second };
        }

        /// <summary>
        /// Consumes the first '\r' or '\n' only, so after a "\r\n" pair the '\n' stays for the next
        /// TrimStart to skip. A last line without a break throws at end of data.
        /// </summary>
        public override string RestOfLine()
        {
            var output = new StringBuilder();
            while (true)
            {
                var ch = NextChar();
                if (ch == '\n' || ch == '\r')
                {
                    break;
                }

                output.Append(ch);
            }

            return output.ToString();
        }

        /// <summary>
        /// The character ending the word is consumed even when it is a line break, so a word at the
        /// end of a line leaves the position at the start of the next line.
        /// </summary>
        public override string NextString(bool trimSpaces = true)
        {
            if (trimSpaces)
            {
                TrimSpaces();
            }

            var output = new StringBuilder();
            while (true)
            {
                var ch = NextChar();
                if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == '-'))
                {
                    break;
                }

                output.Append(ch);
            }

            return output.ToString();
        }

        /// <summary>
        /// TrimStart lets the opening delimiter sit on a later line, and the collected text may
        /// span lines, line breaks included.
        /// </summary>
        public override string NextDelimitedString(char startChar, char endChar)
        {
            TrimStart();

            var underDollar = false;
            var output = new StringBuilder();
            while (true)
            {
                var ch = NextChar();
                if (underDollar)
                {
                    if (ch == endChar)
                    {
                        break;
                    }
                    output.Append(ch);
                }

                if (ch == startChar)
                {
                    underDollar = true;
                }
            }

            return output.ToString();
        }

        /// <summary>
        /// Stops in front of the line break without consuming it, so two calls in a row do not
        /// advance; the next TrimStart-based reader steps over the break.
        /// </summary>
        public override void NextLine()
        {
            while (!EndOfLine())
            {
                NextChar();
            }
        }
    }
}
