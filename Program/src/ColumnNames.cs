/*
 * Holds the shared column names, each fetched from StringLookup when the type loads, and groups
 * them into three arrays: every column, a summary subset and a detail subset. The constructor
 * keeps the part, builds a DataTable with one column for each AllColumns name, and copies that
 * schema into detailTable; isLoaded marks that both tables exist.
 */
using System.Data;

public sealed partial class ColumnNames
{
    private DataTable table;
    private PartWrapper partWrapper;
    private DataTable detailTable;
    private bool isLoaded;

    internal ColumnNames(PartWrapper part)
    {
        Initialize(part);
    }

    /// <summary>
    /// Static initializers run in textual order, so each name here is set before the arrays below
    /// read it; moving an array above a name it lists would store null in that slot.
    /// </summary>
    internal static string ColumnId = StringLookup.Get(-537334096);
    internal static string ColumnName = StringLookup.Get(-537340249);
    internal static string ColumnType = StringLookup.Get(-537371016);
    internal static string ColumnValue = StringLookup.Get(-537340339);
    internal static string ColumnLabel = StringLookup.Get(-537328408);
    internal static string ColumnUnit = StringLookup.Get(-537275240);
    internal static string ColumnCategory = StringLookup.Get(-537340334);
    internal static string ColumnDescription = StringLookup.Get(-537328571);
    internal static string ColumnGroup = StringLookup.Get(-537340318);
    internal static string ColumnScope = StringLookup.Get(-537328555);
    internal static string ColumnLevel = StringLookup.Get(-537340301);
    internal static string ColumnOwner = StringLookup.Get(-537340408);
    internal static string ColumnStatus = StringLookup.Get(-537340390);
    internal static string ColumnPriority = StringLookup.Get(-537340370);
    internal static string ColumnSource = StringLookup.Get(-537328517);
    internal static string ColumnRegion = StringLookup.Get(-537340353);
    internal static string ColumnStage = StringLookup.Get(-537340363);
    internal static string ColumnCode = StringLookup.Get(-537339963);
    internal static string ColumnX = StringLookup.Get(-537339947);
    internal static string ColumnY = StringLookup.Get(-537339931);
    internal static string ColumnZ = StringLookup.Get(-537339915);
    internal static string ColumnKey = StringLookup.Get(-537378046);
    internal static string ColumnNote = StringLookup.Get(-537328534);
    internal static string ColumnRef = StringLookup.Get(-537269140);
    public static string PublicTag = StringLookup.Get(-537340027);
    public static string PublicKind = StringLookup.Get(-537339986);
    internal static string ColumnAlias = StringLookup.Get(-537339974);
    /// <summary>
    /// Twenty-one names. ColumnId, ColumnName, ColumnType, ColumnValue, PublicTag and PublicKind
    /// are not among them, so the tables get no column for those.
    /// </summary>
    internal static string[] AllColumns = new string[] { ColumnLabel, ColumnKey, ColumnUnit, ColumnAlias, ColumnDescription, ColumnGroup, ColumnCategory, ColumnPriority, ColumnOwner, ColumnRef, ColumnRegion, ColumnScope, ColumnNote, ColumnSource, ColumnLevel, ColumnStatus, ColumnStage, ColumnCode, ColumnX, ColumnY, ColumnZ };
    /// <summary>
    /// Ten names, each one also in AllColumns.
    /// </summary>
    internal static string[] SummaryColumns = new string[] { ColumnLabel, ColumnUnit, ColumnAlias, ColumnDescription, ColumnGroup, ColumnCategory, ColumnPriority, ColumnOwner, ColumnRef, ColumnLevel };
    /// <summary>
    /// Twelve names led by ColumnKey, each one also in AllColumns.
    /// </summary>
    internal static string[] DetailColumns = new string[] { ColumnKey, ColumnLabel, ColumnUnit, ColumnAlias, ColumnDescription, ColumnGroup, ColumnCategory, ColumnScope, ColumnNote, ColumnSource, ColumnLevel, ColumnStatus };

    /// <summary>
    /// One column for each name in AllColumns, on an empty table and its detail copy.
    /// </summary>
    private void Initialize(PartWrapper part)
    {
        partWrapper = part;
        table = new DataTable();
        foreach (string name in AllColumns)
        {
            // Adding a name that is already present throws, so two lookups that return the same
            // string would stop construction here.
            table.Columns.Add(name);
        }
        // Clone copies the columns but no rows, so detailTable starts empty with the same 21
        // columns; columns added to table later do not appear in it.
        detailTable = table.Clone();
        // Set last, so it is true only when both tables were built without an exception.
        isLoaded = true;
    }
}
