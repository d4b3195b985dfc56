/*
 * Exposes a public, replaceable ArrayList, created empty for each instance.
 */
using System.Collections;

public sealed class ItemList
{
    public ArrayList Items = new ArrayList();
}
