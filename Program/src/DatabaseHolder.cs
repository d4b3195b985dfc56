/*
 * Shared static slots for eight db objects, a string array, an int lineNumber and a StreamReader;
 * all start null or zero.
 */
using System.IO;
using Builder.Base.db;

internal sealed class DatabaseHolder
{
    private static dbTop top;

    private static dbLibrary library;

    private static dbPack pack;

    private static dbView view;

    private static dbLayer layer;

    private static dbPath path;

    private static dbPolygon polygon;

    private static dbArc arc;

    private static string[] fields;

    private static int lineNumber;

    private static StreamReader reader;
}
