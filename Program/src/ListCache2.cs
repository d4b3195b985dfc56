/*
 * Holds one static record list, created when the type initializes and shared by all instances.
 */
using Builder.Base.db;
using System.Windows.Forms;

internal sealed class ListCache2
{
    public ListCache2()
    {
    }

    static Builder.Base.db.dbList cache = new Builder.Base.db.dbList();
}
