/*
 * Small types around the grid editor: a host for a grid and its selection list, a record of plain
 * fields, a factory that returns PartWrapper parts, a processor that recalculates its editor, and
 * a registry of string keys, values and flags.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public sealed class GridHost
{
    private DataGridView dataGridView;
    private bool isEditing;
    private SelectionListForm selectionForm;
    private int rowIndex;
    private int columnIndex;
    private ProcessorBase processor;
    private bool isLoaded;
    private bool isChanged;

    internal GridHost()
    {
        // Passes this before any other field is set, so the selection form first sees a host whose
        // grid and processor are null and whose indexes are zero.
        selectionForm = new SelectionListForm(this);
    }
}

public sealed class RecordInfo
{
    public string name;
    public int count;
    public string title;
    public string description;
    public int code;
}

public sealed class PartFactory : Builder.Base.Domain.IFactory
{
    public Builder.Base.Domain.IPart CreatePart()
    {
        // Returns a new part on every call; none is cached.
        return new PartWrapper();
    }
}

internal sealed class ProjectView : ProcessorBase
{
    private ColumnNames columnNames;
    private LibraryService libraryService;
    private bool isLoaded;

    internal ProjectView(IPinTableEditor editor) : base(editor)
    {
    }

    /// <summary>
    /// Recalculates the editor once the column names are set.
    /// </summary>
    public override void Process()
    {
        // Does nothing until columnNames is set, so an early call leaves IsComplete false.
        if (IsReady())
        {
            owner.Recalculate();
            // Set only after Recalculate returns, so an exception there leaves the view
            // incomplete.
            isLoaded = true;
        }
    }

    public override bool IsReady() => columnNames != null;

    public override bool IsComplete() => isLoaded;
}

internal sealed class StringRegistry
{
    private bool isChanged;
    /// <summary>
    /// Created together with the object, so none of the three collections starts as null.
    /// </summary>
    private List<string> keys = new List<string>();
    private Dictionary<string, string> values = new Dictionary<string, string>();
    private Dictionary<string, bool> flags = new Dictionary<string, bool>();
}
