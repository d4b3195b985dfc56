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

    /// <summary>
    /// Reads the library list file at the path, one name a line, or the names of the files in the
    /// library folder at the path; a missing path gives no names.
    /// </summary>
    private void Load(string path)
    {
        fileName = path ?? string.Empty;
        loaded = System.IO.File.Exists(fileName);
        names = loaded ? new List<string>(System.IO.File.ReadAllLines(fileName)) : [];
        if (System.IO.Directory.Exists(fileName))
        {
            names = new List<string>(System.Linq.Enumerable.Select(System.IO.Directory.GetFiles(fileName), System.IO.Path.GetFileName));
        }
    }

    /// <summary>
    /// Fills count value slots with the given value.
    /// </summary>
    private void Load(int count, string value)
    {
        values = new List<string>();
        for (int index = 0; index < count; index++)
        {
            values.Add(value);
        }
    }

    private void Initialize() => names.RemoveAll(string.IsNullOrWhiteSpace);

    /// <summary>
    /// Loads again from the path that the folder finder found.
    /// </summary>
    internal void ddm(string path)
    {
        Load(path);
        Initialize();
    }

    /// <summary>
    /// True when the library still holds old-format V4x cells.
    /// </summary>
    internal bool mch() => names.Exists(name => name.StartsWith("V4"));
}
