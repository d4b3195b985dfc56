/*
 * Defines the token-reading contract for XLR text and a base class that picks a concrete scanner
 * by input kind. Plain .xlr files are read line by line through StreamReaderScanner. BXL files,
 * byte arrays and streams are first decoded in full by BXLReader and then scanned from memory by
 * StringBuilderScanner. The base class adds shared whitespace skipping and the parenthesised pair
 * parser, built only on the abstract PeekChar, NextChar and EndOfFile, so both scanners parse
 * pairs the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PELVARA.Core.IO.BXL;
using PELVARA.Core.IO.XLR;

namespace PELVARA.Core.IO.Scanner
{
    public interface IScanner : IDisposable
    {
        bool EndOfFile();
        bool EndOfLine();
        void NextLine();
        char PeekChar();
        char NextChar();
        XLRType NextType();
        string RestOfLine();
        string NextString(bool trimSpaces = true);
        string NextDelimitedString();
        string NextDelimitedString(char startChar, char endChar);
        KeyValuePair<string, string> NextPair();
        Models.Shapes.Point NextPoint();

        int NextInt(char delim);
    }

    /// <summary>
    /// Abstract base class for scanners.
    /// </summary>
    public abstract class BaseScanner : IScanner
    {
        protected List<char> m_EndPairCharacters;
        protected List<char> m_Delims;

        protected abstract void Dispose(bool disposing);

        public abstract bool EndOfFile();
        public abstract bool EndOfLine();

        public abstract void NextLine();
        public abstract char PeekChar();
        public abstract char NextChar();
        public abstract XLRType NextType();

        public abstract Models.Shapes.Point NextPoint();
        public abstract int NextInt(char delim);
        public abstract string RestOfLine();
        public abstract string NextString(bool trimSpaces = true);
        public abstract string NextDelimitedString();
        public abstract string NextDelimitedString(char startChar, char endChar);

        protected BaseScanner()
        {
            m_EndPairCharacters = new List<char> { ')', '!' };
            m_Delims = new List<char> { ' ', ',' };
        }

        /// <summary>
        /// The extension comparison is case-sensitive, so "part.XLR" is rejected. The BXL branch
        /// loads the bytes itself rather than calling BXLReader.Read(string), so that method's
        /// extension and existence checks do not run; File.ReadAllBytes throws when the file is
        /// missing.
        /// </summary>
        public static IScanner Create(string fullpath)
        {
            if (Path.GetExtension(fullpath) == ".xlr")
            {
                return new StreamReaderScanner(fullpath);
            }

            if (Path.GetExtension(fullpath) == ".bxl")
            {
                var reader = new BXLReader();
                var stream = File.ReadAllBytes(fullpath);
                return new StringBuilderScanner(reader.Read(stream));
            }


            throw new Exception(string.Format("{0} is not a supported file type", fullpath));
        }

        /// <summary>
        /// The bytes must be BXL-encoded; raw data never takes the XLR path.
        /// </summary>
        public static IScanner Create(byte[] data)
        {
            var reader = new BXLReader();
            return new StringBuilderScanner(reader.Read(data));
        }

        /// <summary>
        /// Copies from the stream's current position to its end. Only the temporary MemoryStream is
        /// disposed here, not the caller's stream.
        /// </summary>
        public static IScanner Create(Stream bxlFileStream)
        {

            using (var ms = new MemoryStream())
            {
                bxlFileStream.CopyTo(ms);
                var data = ms.ToArray();

                var reader = new BXLReader();
                return new StringBuilderScanner(reader.Read(data));
            }
        }

        /// <summary>
        /// Dispose(true) lets the concrete scanner release its data, and SuppressFinalize skips
        /// finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Skips spaces, tabs and line breaks, stopping at end of data. It peeks before checking,
        /// so calling it with nothing left throws from PeekChar in both scanners.
        /// </summary>
        protected void TrimStart()
        {

            var c = PeekChar();
            while (c == ' ' || c == '\n' || c == '\r' || c == '\t')
            {
                NextChar();
                if (EndOfFile())
                {
                    break;
                }

                c = PeekChar();
            }

        }

        /// <summary>
        /// Skips only ' ', leaving tabs and line breaks; it has no end-of-data check of its own.
        /// </summary>
        protected void TrimSpaces()
        {

            var c = PeekChar();
            while (c == ' ')
            {
                NextChar();

                c = PeekChar();
            }

        }

        /// <summary>
        /// Default form: '(' opens, ')' or '!' closes, and a space or comma splits key from value.
        /// Example: "(1.5 -2)" gives ("1.5", "-2").
        /// </summary>
        public KeyValuePair<string, string> NextPair()
        {
            return NextPair('(', m_EndPairCharacters, m_Delims);
        }

        /// <summary>
        /// Characters before startChar are consumed and dropped. After it, the first delimiter
        /// switches to the value and is dropped, but later delimiters are kept, so "(1, 2)" yields
        /// the value " 2". Quote marks are kept and hide end characters, so (Name "a b)") ends only
        /// at the last ')'. If no end character comes, the loop runs until NextChar throws at end
        /// of data.
        /// </summary>
        protected KeyValuePair<string, string> NextPair(char startChar, List<char> endChars, List<char> delims)
        {
            const char quoteChar = '"';

            TrimStart();
            var underDelim = false;
            var second = false;
            var inQuote = false;
            var firstStr = new StringBuilder();
            var secondStr = new StringBuilder();

            while (true)
            {
                var cur = NextChar();

                if (underDelim)
                {
                    if (cur == quoteChar)
                    {
                        inQuote = !inQuote;
                    }

                    if (!second && delims.Contains(cur))
                    {
                        second = true;
                        continue;
                    }

                    if (endChars.Contains(cur) && !inQuote)
                    {
                        break;
                    }

                    if (!second)
                    {
                        firstStr.Append(cur);
                        continue;
                    }

                    secondStr.Append(cur);
                    continue;
                }

                if (cur == startChar)
                {
                    if (!inQuote)
                    {
                        underDelim = true;
                    }

                    continue;
                }
            }

            return new KeyValuePair<string, string>(firstStr.ToString(), secondStr.ToString());
        }
    }
}
