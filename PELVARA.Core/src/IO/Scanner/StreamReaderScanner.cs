/*
 * Scans XLR text from a StreamReader one trimmed line at a time. m_CurrentLine holds the current
 * line without its line break or surrounding whitespace, and m_LinePos indexes into it. PeekChar
 * and NextChar never cross into the next line, so token readers stop at EndOfLine and NextLine
 * must be called to move on. Blank lines are skipped whenever a line is loaded.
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
    /// Concrete scanner based on StreamReader for faster performance and lower memory usage
    /// </summary>
    public sealed class StreamReaderScanner : BaseScanner
    {
        private StreamReader m_StreamReader;
        /// <summary>
        /// Never null once the constructor has run, because NextLine substitutes "".
        /// </summary>
        private string m_CurrentLine;
        /// <summary>
        /// Equals the line's length once the line is used up.
        /// </summary>
        private int m_LinePos;

        public StreamReaderScanner(string filepath)
        {
            m_StreamReader = new StreamReader(filepath);
            // Loads the first non-blank line so scanning starts on content.
            NextLine();
        }

        public StreamReaderScanner(Stream filestream)
        {
            m_StreamReader = new StreamReader(filestream);
            NextLine();
        }

        /// <summary>
        /// Afterwards m_StreamReader is null, so EndOfFile and NextLine throw "Unexpected blank
        /// reader"; a second Dispose does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing || m_StreamReader == null)
            {
                return;
            }
            m_StreamReader.Dispose();
            m_StreamReader = null;
        }

        /// <summary>
        /// At the end of a line that is not the end of the file, indexing past the line throws
        /// IndexOutOfRangeException; the next line is not loaded here.
        /// </summary>
        public override char PeekChar()
        {
            if (EndOfFile())
            {
                throw new Exception("End of file error");
            }
            if (m_CurrentLine == null)
            {
                throw new Exception("Unexpected blank line");
            }
            return m_CurrentLine[m_LinePos];
        }

        public override char NextChar()
        {
            if (EndOfFile())
            {
                throw new Exception("End of file error");
            }
            if (m_CurrentLine == null)
            {
                throw new Exception("Unexpected blank line");
            }
            return m_CurrentLine[m_LinePos++];
        }

        public override bool EndOfFile()
        {
            if (m_StreamReader == null)
            {
                throw new Exception("Unexpected blank reader");
            }

            // EndOfStream turns true once the last line is buffered; the file ends when that line
            // is used up too.
            return m_StreamReader.EndOfStream && m_LinePos == (m_CurrentLine?.Length ?? 0);
        }

        /// <summary>
        /// ReadLine strips line breaks, so position equal to length is the only end-of-line signal.
        /// </summary>
        public override bool EndOfLine()
        {
            if (m_CurrentLine == null)
            {
                throw new Exception("Unexpected blank line");
            }
            return m_LinePos == m_CurrentLine.Length || EndOfFile();
        }

        /// <summary>
        /// Moves to the next line only when the current one is used up, then reads one word.
        /// Letters, digits and '_' are kept, other characters are consumed but dropped, and a space
        /// or the line's end finishes the word. Example: "Pad (PadNum 1)" yields "Pad" and leaves
        /// the position at '('.
        /// </summary>
        public override XLRType NextType()
        {
            if (EndOfLine())
            {
                NextLine();
            }

            if (EndOfFile())
            {
                return XLRType.EndOfFile;
            }

            var buffer = new StringBuilder();

            var underComnment = false;
            do
            {
                var cur = NextChar();
                if (char.IsLetterOrDigit(cur) || cur == '_')
                {
                    buffer.Append(cur);
                }

                // A '#' anywhere in the word, as in "ab#c", makes the rest of the line a comment.
                if (cur == '#')
                {
                    underComnment = true;
                }

                // In comment mode, continue jumps to the loop test, which stops only at the line's
                // end; otherwise the loop ends here at a space or at the line's end.
                if (underComnment || !(cur == ' ' || EndOfLine()))
                {
                    continue;
                }

                break;
            } while (!underComnment || !EndOfLine());

            if (underComnment)
            { return XLRType.Comment; }

            return XLRTypeConverter.ConvertToXLRType(buffer.ToString());
        }

        public override string NextDelimitedString()
        {
            return NextDelimitedString('"', '"');
        }

        /// <summary>
        /// Throws at a line's end before reading anything. Digits are collected, the delimiter and
        /// any whitespace after it are skipped, and the first other character ends the number and
        /// is consumed: "42)" gives 42. Convert.ToInt16 limits the result to -32768 to 32767 and
        /// throws FormatException when no digit was read.
        /// </summary>
        public override int NextInt(char delim)
        {
            if (EndOfLine())
            {
                throw new Exception("NextInt called incorrectly");
            }

            TrimStart();
            var str = new StringBuilder();
            while (!EndOfLine())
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

        /// <summary>
        /// Parsing uses the invariant culture, so '.' is the decimal separator on any locale; "(1.5
        /// -2)" gives X 1.5 and Y -2.
        /// </summary>
        public override Models.Shapes.Point NextPoint()
        {
            var pair = NextPair();
            var first = Convert.ToDouble(pair.Key, CultureInfo.InvariantCulture);
            var second = Convert.ToDouble(pair.Value, CultureInfo.InvariantCulture);
            return new Point { X = first, Y = second };
        }

        /// <summary>
        /// The line has no break characters, so the loop ends at the line's end. The do-while reads
        /// before testing, so at least one character must remain on the line.
        /// </summary>
        public override string RestOfLine()
        {
            var output = new StringBuilder();
            do
            {
                var ch = NextChar();
                if (ch == '\n' || ch == '\r')
                {
                    break;
                }

                output.Append(ch);
            } while (!EndOfLine());

            return output.ToString();
        }

        /// <summary>
        /// Returns "" at a line's end without moving. A word is letters, digits, '_' and '-', and
        /// the first other character ends it and is consumed: "R1-A)" yields "R1-A". With
        /// trimSpaces false, a leading space ends the word at once and yields "".
        /// </summary>
        public override string NextString(bool trimSpaces = true)
        {
            if (EndOfLine())
            {
                return "";
            }
            if (trimSpaces)
            {
                TrimSpaces();
            }

            var output = new StringBuilder();
            while (!EndOfLine())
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
        /// Loads the next line if this one is used up, drops characters up to startChar, then
        /// collects up to endChar, excluding both delimiters. The end test runs before the start
        /// test, so one character can both open and close: x "hello" yields hello. The closing
        /// character must be on the same line, since NextChar does not cross lines.
        /// </summary>
        public override string NextDelimitedString(char startChar, char endChar)
        {
            if (EndOfLine())
            {
                NextLine();
            }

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
        /// Drops the rest of the current line. ReadLine's null at end of stream becomes "", and
        /// empty or whitespace-only lines are skipped by recursing once per such line until content
        /// or end of file is reached.
        /// </summary>
        public override void NextLine()
        {
            if (m_StreamReader == null)
            {
                throw new Exception("Unexpected blank reader");
            }
            m_LinePos = 0;
            m_CurrentLine = m_StreamReader.ReadLine()?.Trim() ?? "";
            while (m_CurrentLine.Length == 0 && !EndOfFile())
            {
                NextLine();
            }
        }
    }
}
