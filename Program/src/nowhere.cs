/// <summary>
/// Members are numbered from zero in declaration order, so ALL is 0 and FOURTH is 4; the Description
/// string is the display text for each filter.
/// </summary>
public enum SectionFilter : int
{
    [Description("All Sections")]
    ALL,
    [Description("First Section")]
    FIRST,
    [Description("Second Section")]
    SECOND,
    [Description("Third Section")]
    THIRD,
    [Description("Fourth Section")]
    FOURTH
}
public interface ISwitchable
{
    void SetEnabled(bool p0);
    void SetVisible(bool p0);
}
public interface IActionHandler
{
    void OnSelected(EventSource p0, object p1);
    void OnDeselected(EventSource p0, object p1);
}
/// <summary>
/// Implementers must supply every member of IDesignObject and ISwitchable as well as these,
/// including two Initialize overloads, one without arguments and one taking a string.
/// </summary>
internal interface IPanelController: IDesignObject, ISwitchable
{
    void Initialize();
    void Start();
    void Stop();
    void Reset();
    void Refresh();
    void Initialize(string p0);
}
internal interface ITableImporter: IDesignObject
{
    void LoadTable(System.Data.DataTable p0, ColumnType p1);
    void LoadTable();
}
/// <summary>
/// Values follow declaration order, so ERROR is 0, WARNING is 1 and INFO is 2, and
/// default(MessageSeverity) is ERROR.
/// </summary>
internal enum MessageSeverity : int
{
    ERROR,
    WARNING,
    INFO
}
public interface IPinHandler: IActionHandler
{
    void Bind(DocumentHost p0);
}
internal interface IHierarchyLayout: IDesignObject
{
    void Layout();
    void Layout(double p0, double p1, Builder.Base.Utils.HierarchyNode p2, System.Data.DataTable p3);
}
public interface INameEditor
{
    void SetTitle(string p0);
    void SetDescription(string p0);
    string GetLabel();
}
public interface INameValidator
{
    bool IsValidName(string p0);
}
/// <summary>
/// Values follow declaration order from 0, so default(PinCheckError) is MISSING_PIN_NAMES rather
/// than NONE.
/// </summary>
internal enum PinCheckError
{
    MISSING_PIN_NAMES,
    MISSING_PIN_NUMBERS,
    PIN_NAME_HAS_SPACES,
    PIN_NAME_HAS_COMMATAB,
    PIN_NAME_INVALID_CHARS,
    DUPLICATE_PIN_NAMES,
    DUPLICATE_PIN_NUMBERS,
    EMPTY_PIN_DIRECTION,
    INVALID_DIRECTION_CODE,
    INVALID_FUNCTION_CODE,
    INVALID_FUNCTION_FOR_DIRECTION,
    EMPTY_PIN_FUNCTION,
    MISMATCHED_PIN_NAME_COUNT,
    INVALID_PIN_NAME,
    INVALID_PIN_DIRECTION,
    INVALID_PIN_FUNCTION,
    INVALID_POSITION_FOR_DIRECTION,
    MORE_PIN_NAMES,
    MISMATCH_PIN_NAMES_WITHSPACE,
    MISMATCH_PIN_NAMES_WITH_WORD_TO,
    PIN_NUMBER_INVALID_CHARS,
    MISMATCH_PIN_NAMES_WITHCOMMA,
    MULTIPLE_PINS_MAPTO_ONENAME,
    /// <summary>
    /// NONE is 23, and the members after it continue from 24 to 30; inserting a member above any of
    /// them renumbers every later member.
    /// </summary>
    NONE,
    MISMATCH_PIN_NUMBERS_WITHSPACE,
    MISMATCH_PIN_NUMBERS_WITH_WORD_TO,
    MISMATCH_PIN_NAMES_WITHDASH,
    SIGNAL_NAME_INVALID_CHARS,
    CHECK_PIN_DIRECTION,
    PINNUMBER_IS_ZERO,
    PIN_NAME_INVALID_BUS_SYNTAX
}
/// <summary>
/// Commit is also declared by IDesignObject, so a single public Commit method satisfies both
/// declarations.
/// </summary>
internal interface IPinTableEditor: IDesignObject
{
    void Apply(ColumnNames p0);
    void Apply();
    void Reload();
    void Save();
    void Close();
    void Commit();
    void Export();
    void Apply(string p0);
}
/// <summary>
/// Besides Flush, implementers must provide Bind, OnSelected and OnDeselected, since IActionHandler
/// is also inherited through IPinHandler.
/// </summary>
internal interface IPinPanelHandler: IPinHandler, IActionHandler
{
    void Flush();
}
/// <summary>
/// IPanelController, ITableImporter, IHierarchyLayout and IPinTableEditor all extend this
/// interface.
/// </summary>
public interface IDesignObject
{
    void Attach(ProcessorBase p0);
    void Attach();
    void Detach();
    void Rebuild();
    void Recalculate();
    void Commit();
}
public interface IChangeListener
{
    void Notify(EventSource p0);
}
internal interface IStateProvider
{
    IStateHolder GetState();
}
internal interface IUpdatable
{
    void Update();
}
/// <summary>
/// GetValue returns object, so callers must cast the result to the type they expect.
/// </summary>
internal interface IStateHolder
{
    bool IsReady();
    object GetValue();
    void Release();
}
/// <summary>
/// As a struct, each assignment copies every field, so setting a field on a copy leaves the
/// original unchanged. In default(DisplayMetrics), IsVisible is false and every number is zero, and
/// Origin and Extent are nint values sized to the process, 32 or 64 bits.
/// </summary>
public struct DisplayMetrics
{
    public bool IsVisible;
    public int Level;
    public int Width;
    public nint Origin;
    public nint Extent;
}
