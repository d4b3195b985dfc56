/*
 * Keeps one static stream writer, shared by all instances and unset initially.
 */
using Builder.Base.Logging;
using System.IO;
using System.Xml.XPath;

internal sealed class LogWriter2
{
    static StreamWriter writer;

    public LogWriter2()
    {
    }
}
