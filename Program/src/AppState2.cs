/*
 * Declares private static references to database top, library, pack, view, layer, path, polygon
 * and arc objects, plus a line array, an index into it and a stream reader, all shared by every
 * instance.
 */
using Builder.Base.db;
using System.IO;

internal sealed class AppState2
{
    private static dbTop top;
    private static dbLibrary library;
    private static dbPack pack;
    private static dbView view;
    private static dbLayer layer;
    private static dbPath path;
    private static dbPolygon polygon;
    private static dbArc arc;
    private static string[] lines;
    private static int lineIndex;
    private static StreamReader reader;

    public AppState2()
    {
    }
}
