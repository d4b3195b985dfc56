/*
 * Declares private static part, view, reader and layer references shared by every instance.
 */
using Builder.Base.db;
using System.IO;

internal sealed class LayerStateHolder
{
    private static dbPart part;
    private static dbView view;
    private static StreamReader reader;
    private static dbLayer layer;

    public LayerStateHolder()
    {
    }
}
