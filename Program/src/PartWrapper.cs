using Builder.Base.db;
using Builder.Base.Domain;

public sealed partial class PartWrapper : IPart
{
    private PinCollector pins;
    private dbPart part;
    private bool loaded;
    private kt tracker;
    private bool modified;
    private dbStyle style;

    internal PartWrapper()
    {
        // This constructor leaves pins null and loaded false; only the other constructor marks the
        // wrapper loaded.
        part = new dbPart();
    }

    internal PartWrapper(dbPart dbPart)
    {
        part = dbPart;
        Initialize(false);
        // Rebuild must follow the assignment of part, since it reads part.lView; a part with no
        // views gives null pins.
        Rebuild();
    }

    public dbPart GetDBPart()
    {
        return part;
    }

    internal string GetName() => part.name;

    private void Initialize(bool changed)
    {
        modified = changed;
        loaded = true;
    }

    /// <summary>
    /// Collects the pins of the part's first view again.
    /// </summary>
    private void Rebuild() => pins = part.lView.Count > 0 ? new PinCollector((dbView)part.lView[0]) : null;
}
