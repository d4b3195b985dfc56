/*
 * Holds a shared static StreamReader and string array, both null until assigned.
 */
using System.IO;

internal sealed class FileReaderHolder
{
    private static StreamReader reader;

    private static string[] lines;
}
