/*
 * Keeps parts in a list kept sorted by their string keys, empty at construction.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;
using Builder.Base.Logging;
using System.Collections.Generic;

public sealed class PartRegistry
{
    private SortedList<string, dbPart> parts = [];

    public PartRegistry()
    {
    }
}
