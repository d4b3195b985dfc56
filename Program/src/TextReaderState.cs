/// <summary>
/// Static reading state: the current line, a stream reader, an end flag, a line count and three
/// indices, which start empty, null, false or zero.
/// </summary>
internal sealed class TextReaderState
{
    public TextReaderState()
    {
    }

    static string currentLine = string.Empty;

    static System.IO.StreamReader reader = null;

    static bool endReached = false;

    static int lineCount = 0;

    static int columnIndex = 0;

    static int startIndex = 0;

    static int endIndex = 0;
}
