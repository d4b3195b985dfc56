/*
 * Holds static process-wide state: a logging switch that starts on, and an XML reader that starts
 * unset.
 */
using Builder.Base;
using Builder.Base.db;
using System.Windows.Forms;

internal sealed class ConfigState
{
    public ConfigState()
    {
    }

    public static bool LoggingEnabled = true;

    public static System.Xml.XmlTextReader configReader = null;
}
