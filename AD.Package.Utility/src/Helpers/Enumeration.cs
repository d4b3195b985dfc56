namespace AD.Package.Utility.Helpers;

/// <summary>
/// Base of the enumeration classes: a fixed set of named instances, each with an id.
/// </summary>
public abstract class Enumeration
{
    protected Enumeration(int id, string name)
    {
        Id = id;
        Name = name;
    }

    public int Id { get; }

    public string Name { get; }

    public override string ToString() => Name;
}
