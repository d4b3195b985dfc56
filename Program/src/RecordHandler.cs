using System.Data;
using Builder.Base.db;

/// <summary>
/// Holds a pack and the terminal table that TableBuilder builds for it.
/// </summary>
internal sealed class RecordHandler
{
    private dbPack pack;
    private DataTable table;

    internal RecordHandler(dbPack pack)
    {
        this.pack = pack;
    }

    internal void dta(DataTable terminals) => table = terminals;
}
