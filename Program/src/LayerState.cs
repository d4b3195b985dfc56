/*
 * Static layer flags and counters start false or zero; defaultLayer holds one dbLayer created when
 * the type is initialised.
 */
using Builder.Base.db;

internal sealed class LayerState
{
    private static bool isLoaded = false;

    private static int layerCount = 0;

    private static int currentLayer = 0;

    private static int previousLayer = 0;

    private static bool isChanged = false;

    private static dbLayer defaultLayer = new();

    private static bool isLocked = false;
}
