/*
 * Exception type that offers the three standard constructors and adds nothing to Exception's
 * message and inner-exception chaining.
 */
using System;

namespace AD.Package.Utility;

public class AppSettingsException : Exception
{
    public AppSettingsException()
    {
    }

    public AppSettingsException(string message)
        : base(message)
    {
    }

    public AppSettingsException(string message, Exception inner)
        : base(message, inner)
    {
    }
}
