/*
 * Holds a single static stream writer, unset at start and shared across instances.
 */
using Builder.Base.Logging;
using System.IO;
using System.Xml.XPath;

internal sealed class LogWriterRc
{
    static StreamWriter writer;

    public LogWriterRc()
    {
    }
}
