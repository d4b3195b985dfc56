using Builder.Base;
using Builder.Base.db;
using System.Collections.Generic;

public sealed partial class DataCache
{
    private bool loaded;
    private ExtractionBase extractor;
    private string fileName = string.Empty;
    private List<string> names = [];
    private List<string> values = [];

    /// <summary>
    /// Loading runs before the extractor is assigned, so the Load and Initialize steps cannot use
    /// it.
    /// </summary>
    public DataCache(string path, ExtractionBase source)
    {
        Load(path);
        // Runs after the path load and before Initialize; this order is kept.
        Load(11, string.Empty);
        Initialize();
        extractor = source;
    }
}
