/*
 * Pairs a public name with an untyped item list that starts empty.
 */
using System.Collections;

public sealed class NamedItemList
{
    public string name;
    public ArrayList items = [];

    public NamedItemList()
    {
    }
}
