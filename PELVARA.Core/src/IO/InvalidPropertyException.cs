/*
 * Defines an exception type for invalid properties; each constructor passes its message, and its
 * inner exception where given, to Exception, and two overloads first build the message with
 * string.Format.
 */
using System;

namespace PELVARA.Core.IO
{
    [Serializable]
    public class InvalidPropertyException : Exception
    {
        public InvalidPropertyException() { }

        public InvalidPropertyException(string message) : base(message) { }

        /// <summary>
        /// string.Format throws FormatException when the format refers to more arguments than are
        /// passed.
        /// </summary>
        public InvalidPropertyException(string format, params object[] args) : base(string.Format(format, args)) { }

        public InvalidPropertyException(string message, Exception innerException) : base(message, innerException) { }

        public InvalidPropertyException(string format, Exception innerException, params object[] args) : base(string.Format(format, args), innerException) { }
    }
}
