using Builder.Base.db;
using Builder.Base.Domain;

/// <summary>
/// The loader that the online import (007's ULPartImporter) hands each part to, for the main
/// window's loader.
/// </summary>
internal sealed class LoaderImpl : ILoader
{
    private LoaderAdapter adapter;

    internal LoaderImpl(LoaderAdapter adapter)
    {
        this.adapter = adapter;
    }

    /// <summary>
    /// A part is taken when it has a record; the record gets the given style.
    /// </summary>
    public bool LoadSymbolProject(IPart part, string styleName)
    {
        dbPart record = part?.GetDBPart();
        if (record == null)
        {
            return false;
        }
        record.styleName = styleName;
        return true;
    }
}
