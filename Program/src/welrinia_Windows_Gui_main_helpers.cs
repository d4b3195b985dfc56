/*
 * Gathers small Windows Forms and drawing-model types: exporters that write one space-separated
 * text line per shape, rectangle-based shape classes, a row-major comparer for grid cells,
 * designer-style forms, and classes that keep editor and application state in static fields.
 * Export runs from GeometryBase.Write, which gets width, height, area, perimeter and density from
 * abstract members, into PageExporter.WriteRecord, which puts the exporter's name in front. Static
 * fields in DrawingState3, EditState, AppState3 and similar classes are shared by every caller in
 * the process rather than held per instance. Each form's constructor calls InitializeComponent
 * first, and Dispose releases the component container before calling the base.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Builder.Base.db;

/// <summary>
/// Keeps seven layer references in static fields, so every instance reads and writes the same
/// values; all start as null and the constructor sets nothing.
/// </summary>
internal sealed class LayerCache
{
    private static Builder.Base.db.dbLayer layer1;
    private static Builder.Base.db.dbLayer layer2;
    private static Builder.Base.db.dbLayer layer3;
    private static Builder.Base.db.dbLayer layer4;
    private static Builder.Base.db.dbLayer layer5;
    private static Builder.Base.db.dbLayer layer6;
    private static Builder.Base.db.dbLayer layer7;
    public LayerCache()
    {
    }
}

internal abstract partial class PageExporter
{
    /// <summary>
    /// Goes at the start of every record that WriteRecord emits; the constructor stores it through
    /// SetName before any Write call can use it.
    /// </summary>
    private string name;

    protected int pageWidth;

    /// <summary>
    /// The scale factors start at 1, so a subclass that never sets them writes unscaled sizes.
    /// </summary>
    protected int scaleX = 1;

    protected int scaleY = 1;

    protected int pageHeight;
    /// <summary>
    /// Static, so one value is shared by all exporters; the float literal 1f converts exactly to
    /// the double 1.0.
    /// </summary>
    internal static double defaultScale = 1f;
    internal PageExporter(string name)
    {
        SetName(name);
    }

    /// <summary>
    /// Each concrete exporter decides which values follow the name; GeometryBase supplies a version
    /// that writes its measurements.
    /// </summary>
    internal abstract void Write(StreamWriter writer);

    internal void SetName(string value) => name = value;

    /// <summary>
    /// Writes one line: the name, then the values, separated by spaces.
    /// </summary>
    protected void WriteRecord(StreamWriter writer, params object[] values) => writer.WriteLine(name + " " + string.Join(" ", values));
}

internal sealed class ReportPage
{
    public ReportPage()
    {
    }
}

internal sealed partial class ImportJob
{
    /// <summary>
    /// The constructor sets this to an empty array rather than null, so Length can be read straight
    /// after construction.
    /// </summary>
    private string[] items;
    private System.Collections.Generic.Dictionary<string, RangeSet> ranges = new System.Collections.Generic.Dictionary<string, RangeSet>();

    private List<string> lines;

    private string sourceText;
    private string targetText;
    private string categoryText;
    private string prefixText;
    private string suffixText;
    private string noteText;
    private bool isEnabled;

    /// <summary>
    /// The three indexes start at -1, a value no list position can take, so an unset index can be
    /// told apart from position 0.
    /// </summary>
    internal int startIndex = -1;
    internal int endIndex = -1;
    internal int currentIndex = -1;

    internal List<PinCheckError> nodes = new List<PinCheckError>();
    /// <summary>
    /// These dictionaries use PinCheckError objects as keys, so each error holds at most one label
    /// and one note; Dictionary.Add with a key already present throws, while the indexer overwrites
    /// the old value.
    /// </summary>
    internal System.Collections.Generic.Dictionary<PinCheckError, string> nodeLabels = new Dictionary<PinCheckError, string>();
    internal System.Collections.Generic.Dictionary<PinCheckError, string> nodeNotes = new Dictionary<PinCheckError, string>();

    /// <summary>
    /// Stores the six texts through their setters, then sets the defaults: an empty items array, a
    /// new empty lines list and isEnabled set to true.
    /// </summary>
    internal ImportJob(string source, string target, string category, string prefix, string suffix, string note)
    {
        SetSource(source);
        Assign(target);
        SetCategory(category);
        SetPrefix(prefix);
        SetSuffix(suffix);
        SetNote(note);
        Assign(new string[0]);
        lines = new List<string>();
        Assign(true);
    }

    private void SetSource(string value) => sourceText = value;
    private void SetCategory(string value) => categoryText = value;
    private void SetPrefix(string value) => prefixText = value;
    private void SetSuffix(string value) => suffixText = value;
    private void SetNote(string value) => noteText = value;
    /// <summary>
    /// The compiler picks an Assign overload by argument type: a string sets targetText, a string
    /// array sets items and a bool sets isEnabled, so Assign(target) cannot touch the other two
    /// fields.
    /// </summary>
    private void Assign(string value) => targetText = value;
    private void Assign(string[] value) => items = value;
    private void Assign(bool value) => isEnabled = value;
}

public sealed partial class ProjectSetupForm : Form
{
    /// <summary>
    /// Stays null unless InitializeComponent creates a container, which is why Dispose checks it
    /// before use.
    /// </summary>
    private IContainer components;
    private Button button1;
    private TextBox textBox1;
    private Label label1;
    private Button button2;
    private TextBox textBox2;
    private Label label2;
    private Label label3;
    private Button button3;
    private Button button4;

    public ProjectSetupForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Components are released only when disposing is true, meaning an explicit Dispose call and
    /// not finalization; base.Dispose runs on both paths so the Form's own resources are freed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

internal sealed class InitState
{
    /// <summary>
    /// Static and false by default, so one flag is shared by the whole process.
    /// </summary>
    private static bool initialized;
    public InitState()
    {
    }
}

internal sealed class EditorControls
{
    /// <summary>
    /// Static control references shared by all instances; every one starts as null.
    /// </summary>
    private static System.Windows.Forms.ComboBox comboBox1;
    private static System.Windows.Forms.TextBox textBox1;
    private static System.Windows.Forms.TextBox textBox2;
    private static System.Windows.Forms.TextBox textBox3;
    private static System.Windows.Forms.TextBox textBox4;
    private static System.Windows.Forms.TextBox textBox5;
    private static System.Windows.Forms.TextBox textBox6;
    private static System.Windows.Forms.TextBox textBox7;
    public EditorControls()
    {
    }
}

/// <summary>
/// Sorts cells row-major, by RowIndex first and then ColumnIndex, so a sorted list of cells follows
/// reading order across the grid.
/// </summary>
public sealed class CellOrderComparer : System.Collections.Generic.IComparer<System.Windows.Forms.DataGridViewCell>
{
    public CellOrderComparer()
    {
    }

    /// <summary>
    /// Both cells must be non-null. Example: row 2 column 5 against row 3 column 0 gives -1 because
    /// the rows differ; row 2 column 5 against row 2 column 1 gives 1. Only -1, 0 or 1 is returned.
    /// </summary>
    public int Compare(DataGridViewCell first, DataGridViewCell second)
    {
        if (first.RowIndex == second.RowIndex)
        {
            if (first.ColumnIndex == second.ColumnIndex)
            {
                return 0;
            }
            else
            {
                // The equal-column case has already returned 0, so <= here behaves as a strict
                // less-than; the row test below works the same way.
                if (first.ColumnIndex <= second.ColumnIndex)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
        }
        else
        {
            if (first.RowIndex <= second.RowIndex)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }
}

internal abstract partial class GeometryBase : PageExporter
{
    /// <summary>
    /// Read by Write as the first value after the name and by Corners as the start point of the
    /// rectangle.
    /// </summary>
    private Vector3D origin;
    internal GeometryBase(string name, Vector3D origin) : base(name)
    {
        SetOrigin(origin);
    }

    internal abstract double GetArea();
    internal abstract double GetPerimeter();
    internal abstract double GetWidth();
    internal abstract double GetHeight();
    internal abstract Vector3D[] GetVertices();
    /// <summary>
    /// Gives the share of the width-by-height box that the shape fills. Example: width 4, height 2,
    /// area 6 gives 6 / 8 = 0.75. A zero width or height yields Infinity or NaN under double
    /// division instead of an exception.
    /// </summary>
    internal virtual double GetDensity() => GetArea() / (GetWidth() * GetHeight());

    /// <summary>
    /// FrameShape sets its style to Frame.
    /// </summary>
    internal enum ShapeKind
    {
        Default,
        Frame,
        等倍拡大,
        角形
    }

    internal void SetOrigin(Vector3D value) => origin = value;

    /// <summary>
    /// Writes values in a fixed order: origin, width, height, area, perimeter, density, with the
    /// origin turned to text by string.Join through its ToString. Example: name box, width 4,
    /// height 2, area 6, perimeter 12 gives box, the origin text, then 4 2 6 12 0.75. GetDensity
    /// calls GetArea, GetWidth and GetHeight a second time.
    /// </summary>
    internal override void Write(StreamWriter writer) => WriteRecord(writer, origin, GetWidth(), GetHeight(), GetArea(), GetPerimeter(), GetDensity());

    /// <summary>
    /// The four corners of a width by height rectangle that starts at the origin.
    /// </summary>
    protected Vector3D[] Corners(double width, double height)
    {
        // The coordinates are read once into x, y and z, so all four corners share the same z and
        // only x and y change.
        double x = origin.btm(), y = origin.btn(), z = origin.bto();
        // Starts at the origin, moves width along x, then height along y, then back, so positive
        // sizes walk the rectangle edge by edge. Example: x 1, y 2, z 0, width 3, height 2 gives
        // (1,2,0), (4,2,0), (4,4,0), (1,4,0).
        return [new Vector3D(x, y, z), new Vector3D(x + width, y, z), new Vector3D(x + width, y + height, z), new Vector3D(x, y + height, z)];
    }
}

internal sealed class PrintHelper
{
    public PrintHelper()
    {
    }
}

internal sealed class ExportHelper
{
    public ExportHelper()
    {
    }
}

/// <summary>
/// Every field is static, so all code in the process reads the same drawing state; creating an
/// instance adds nothing.
/// </summary>
public sealed class DrawingState3
{
    /// <summary>
    /// Null until assigned, so code writing status text must check it first.
    /// </summary>
    public static ToolStripStatusLabel statusLabel = null;
    public static int decimalPlaces = 3;
    public static bool isDragging = false;
    public static int snapX = 0;
    public static int snapY = 0;

    public static bool isPanning = false;
    public static int gridX = 0;
    public static int gridY = 0;

    public static bool isGridVisible = false;
    public static int rulerX = 0;
    public static int rulerY = 0;

    public static bool isRulerVisible = false;
    public static int guideX = 0;
    public static int guideY = 0;

    public static bool isGuidesVisible = false;
    public static int previewX = 0;
    public static int previewY = 0;

    public static bool isAutoScroll = true;
    public static bool isBusy = false;
    public static dbView activeView = null;

    public static bool isModified = false;
    private static System.Drawing.Bitmap buffer;

    /// <summary>
    /// The view starts unshifted at zoom 1, with bounds from -1000 to 1000 on each axis.
    /// </summary>
    private static double offsetX = 0f;
    private static double offsetY = 0f;
    private static double zoomX = 1f;
    private static double zoomY = 1f;
    private static double minX = -1000f;
    private static double minY = -1000f;
    private static double maxX = 1000f;
    private static double maxY = 1000f;
    public static int undoLimit = 10;
    private static bool isMouseDown = false;
    private static bool isMoving = false;
    private static System.Drawing.Point mouseDownPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point mouseUpPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point lastPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point currentPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point startPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point endPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point scrollPoint = new System.Drawing.Point(0, 0);
    private static System.Windows.Forms.Panel panel;
    private static Pair cursorPosition = new Pair();
    /// <summary>
    /// These margins are 80 and 30 here, while EditState keeps its own margins of 100 and 0.
    /// </summary>
    private static int marginX = 80;
    private static int marginY = 30;
    private static double zoomFactor = 0.8;
    public static bool isSelecting = false;
    /// <summary>
    /// The selection list and the temporary polygon and path are created when the type is first
    /// used, so unlike activePolygon they are not null at the start.
    /// </summary>
    private static dbList selection = new dbList();
    private static dbPolygon activePolygon = null;
    private static dbPolygon tempPolygon = new dbPolygon();
    private static dbPath tempPath = new dbPath();
    /// <summary>
    /// Limits here are 1000 entities and 10000 points; EditState has separate fields with limits
    /// ten times larger.
    /// </summary>
    public static int maxEntities = 1000;
    public static int maxPoints = 10000;
    public static int maxDistance = 100000;
    public static int precision = 100;
    private static System.Drawing.Graphics graphics;
    private static System.Drawing.Graphics bufferGraphics;
    public static Pair defaultPair = new Pair();
    private static bool isRectSelecting = false;
    private static System.Drawing.Rectangle selectionRect = new System.Drawing.Rectangle(0, 0, 0, 0);
    private static int canvasWidth;
    private static int canvasHeight;
    public DrawingState3()
    {
    }
}

internal sealed class ClipboardHelper
{
    public ClipboardHelper()
    {
    }
}

internal sealed class UndoStack
{
    public UndoStack()
    {
    }
}

internal sealed class SelectionHelper
{
    public SelectionHelper()
    {
    }
}

internal class FrameShape : ShapeBase2
{
    protected double outerWidth;
    protected double outerHeight;
    protected double innerWidth;
    protected double innerHeight;
    /// <summary>
    /// Builds a rectangular frame. Example: length 100, breadth 60, wall 5 gives innerWidth 90,
    /// innerHeight 50, outer size 100 by 60, and geometry raised to z = 5; a wall over half the
    /// length or breadth makes an inner size negative.
    /// </summary>
    internal FrameShape(string name, ColorPalette3 color, double depth, double length, double breadth, double wall) : base(name, wall, color)
    {
        position = new Vector3D(0f, 0f, 0f);
        // Both inner sizes take away one wall from each side and must be set before the next line,
        // which passes them to CurvedSegment.
        innerHeight = breadth - (2f * wall);
        innerWidth = length - (2f * wall);
        // The inner geometry is offset by wall along the third axis and uses the color name from
        // the palette.
        geometry = new CurvedSegment(color.ColorName(), new Vector3D(0f, 0f, wall), depth, innerWidth, innerHeight, 0f, false, 0f, 0f, false);
        outerWidth = length;
        outerHeight = breadth;
        // Marks the shape as ShapeKind.Frame.
        style = GeometryBase.ShapeKind.Frame;
    }
}

internal sealed class ArcHelper
{
    public ArcHelper()
    {
    }
}

public sealed partial class ProjectDocument : INameEditor
{
    /// <summary>
    /// These four texts start as empty strings rather than null.
    /// </summary>
    private string currentName = string.Empty;

    private string currentType = string.Empty;

    private string currentValue = string.Empty;

    private string currentNote = string.Empty;

    /// <summary>
    /// Resolved once by StringLookup when the type is first used, and shared by all documents.
    /// </summary>
    internal static string sourceKey = StringLookup.Get(-537294604);
    internal static string versionKey = StringLookup.Get(-537334927);
    internal static string headerKey = StringLookup.Get(-537379387);

    internal PartWrapper projectData;
    private string title;
    private string fileName;
    private string folderName;
    private string extension;
    /// <summary>
    /// Empty arrays rather than null, so lengths can be read before anything is loaded.
    /// </summary>
    private string[] headers = new string[0];
    private string[] values = new string[0];
    private bool isLoaded;
    private ColumnNames columns;
    private TableBuilder3 tableBuilder;
    private bool isChanged;
    /// <summary>
    /// isFirstRun is the only flag that starts true; the others start false.
    /// </summary>
    private bool isFirstRun = true;
    private bool isSaved;
    private bool isReadOnly;
    private DisplayOptions.ProjectOptions options;
    /// <summary>
    /// The part must be non-null because its GetName result becomes the title; the table builder
    /// and column names are created at once for the same part.
    /// </summary>
    internal ProjectDocument(PartWrapper part)
    {
        projectData = part;
        SetTitle(part.GetName());
        tableBuilder = new TableBuilder3();
        columns = new ColumnNames(part);
    }

    public void SetTitle(string value) => title = value;

    /// <summary>
    /// The description is kept in currentNote.
    /// </summary>
    public void SetDescription(string value) => currentNote = value;

    /// <summary>
    /// Returns the title, so the label follows the latest SetTitle call.
    /// </summary>
    public string GetLabel() => title;

    /// <summary>
    /// Null folder or file name becomes empty, and a null extension adds nothing to the
    /// concatenation. Example: folder out, file plan, extension .txt gives out\plan.txt on Windows;
    /// with an empty folder only plan.txt is returned.
    /// </summary>
    internal string GetFilePath() => System.IO.Path.Combine(folderName ?? string.Empty, (fileName ?? string.Empty) + extension);
}

public sealed class AppState3
{
    /// <summary>
    /// Static, so the current pack, view, path and panel are shared by the whole process; the
    /// objects start as null and the path as empty.
    /// </summary>
    public static dbPack currentPack = null;
    public static dbView currentView = null;
    public static string currentPath = string.Empty;
    public static System.Windows.Forms.Panel canvasPanel = null;

    public AppState3()
    {
    }
}

/// <summary>
/// Holds its own static drawing state, separate from DrawingState3 even where the names match, with
/// different defaults such as margins 100 and 0 and limits 10000 and 100000, plus zoomLevel 8 and
/// defaultWidth 1000.
/// </summary>
internal sealed class EditState
{
    private static string currentFile = string.Empty;
    private static System.Drawing.Bitmap buffer;

    private static double offsetX = 0f;
    private static double offsetY = 0f;
    private static double zoomX = 1f;
    private static double zoomY = 1f;
    private static double minX = -1000f;
    private static double minY = -1000f;
    private static double maxX = 1000f;
    private static double maxY = 1000f;
    public static int undoLimit = 10;
    private static bool isMouseDown = false;
    private static bool isMoving = false;
    private static System.Drawing.Point mouseDownPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point mouseUpPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point lastPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point currentPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point startPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point endPoint = new System.Drawing.Point(0, 0);
    private static System.Drawing.Point scrollPoint = new System.Drawing.Point(0, 0);
    private static System.Windows.Forms.Panel panel;
    private static Builder.Base.db.Pair cursorPosition = new Builder.Base.db.Pair();
    private static int marginX = 100;
    private static int marginY = 0;
    private static double zoomFactor = 0.8;
    public static bool isSelecting = false;
    private static dbList selection = new dbList();
    private static dbPolygon activePolygon = null;
    private static dbPolygon tempPolygon = new dbPolygon();
    private static dbPath tempPath = new dbPath();
    public static int defaultWidth = 1000;
    public static int maxEntities = 10000;
    public static int maxPoints = 100000;
    public static bool isEnabled = true;
    public static int precision = 100;
    private static System.Drawing.Graphics graphics;
    private static System.Drawing.Graphics bufferGraphics;
    public static Builder.Base.db.Pair defaultPair = new Builder.Base.db.Pair();
    private static bool isRectSelecting = false;
    private static System.Drawing.Rectangle selectionRect = new System.Drawing.Rectangle(0, 0, 0, 0);
    private static int canvasWidth;
    private static int canvasHeight;

    public static bool isDragging = false;

    public static bool isPanning = false;

    public static ToolStripStatusLabel statusLabel = null;
    public static int zoomLevel = 8;
    public static bool isSnapping = false;
    public static int snapX = 0;
    public static int snapY = 0;
    public static bool isGridVisible = false;

    public static int gridX = 0;
    public static int gridY = 0;
    public static bool isRulerVisible = false;

    public static int rulerX = 0;
    public static int rulerY = 0;
    public static bool isGuidesVisible = false;

    public static int guideX = 0;
    public static int guideY = 0;
    public static bool isPreview = false;

    public static int previewX = 0;
    public static int previewY = 0;
    public static bool isAutoScroll = true;
    public static bool isBusy = false;
    public static dbView activeView = null;

    /// <summary>
    /// Null until a cursor is stored.
    /// </summary>
    private static System.Windows.Forms.Cursor savedCursor;

    public EditState()
    {
    }
}

internal sealed class GridHelper
{
    public GridHelper()
    {
    }
}

internal sealed class MeasureHelper2
{
    public MeasureHelper2()
    {
    }
}

public sealed partial class ColumnMappingForm : Form
{
    private IContainer components;
    private GroupBox groupBox1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    /// <summary>
    /// The grid is declared with thirteen text columns, alongside three radio buttons in one group
    /// box.
    /// </summary>
    private DataGridView dataGridView1;
    private DataGridViewTextBoxColumn column1;
    private DataGridViewTextBoxColumn column2;
    private DataGridViewTextBoxColumn column3;
    private DataGridViewTextBoxColumn column4;
    private DataGridViewTextBoxColumn column5;
    private DataGridViewTextBoxColumn column6;
    private DataGridViewTextBoxColumn column7;
    private DataGridViewTextBoxColumn column8;
    private DataGridViewTextBoxColumn column9;
    private DataGridViewTextBoxColumn column10;
    private DataGridViewTextBoxColumn column11;
    private DataGridViewTextBoxColumn column12;
    private DataGridViewTextBoxColumn column13;
    private Button button1;
    private Button button2;
    public ColumnMappingForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Releases the container only on an explicit Dispose and always calls the base so the Form's
    /// own resources are freed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

internal sealed class LineShape : SectionElement
{
    private double offsetY;

    /// <summary>
    /// Passes the first four values, then 0d and x, to SectionElement; y is not passed on and is
    /// kept only in offsetY.
    /// </summary>
    internal LineShape(string name, ColorPalette3 color, double first, double second, double third, double fourth, double x, double y) : base(name, color, first, second, third, fourth, 0d, x)
    {
        offsetY = y;
    }
}

internal sealed class LayerSettings
{
    public LayerSettings()
    {
    }
}

internal sealed class TextHelper
{
    public TextHelper()
    {
    }
}

internal sealed class PathHelper
{
    public PathHelper()
    {
    }
}

public sealed partial class LayerListForm : Form
{
    private IContainer components;
    private ListBox listBox1;
    /// <summary>
    /// Static, so each new LayerListForm overwrites it and every open instance sees the view given
    /// to the most recently built form.
    /// </summary>
    private static dbView currentView;
    public LayerListForm(dbView view)
    {
        // The controls are built before the view is stored.
        InitializeComponent();
        currentView = view;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

internal sealed class DimensionHelper
{
    public DimensionHelper()
    {
    }
}

internal sealed partial class TranslationTable
{
    private string sourceName;

    private string targetName;

    /// <summary>
    /// All three maps start empty; forwardMap and reverseMap each map one string to one string,
    /// while multiMap maps one key to an array of strings.
    /// </summary>
    private Dictionary<string, string> forwardMap = new Dictionary<string, string>();
    private Dictionary<string, string> reverseMap = new Dictionary<string, string>();
    private Dictionary<string, string[]> multiMap = new Dictionary<string, string[]>();
    private bool isActive = true;
    private TranslationTable.TranslationSource source;
    /// <summary>
    /// Stores the source kind and the two names as given, without checking them.
    /// </summary>
    internal TranslationTable(TranslationSource kind, string first, string second)
    {
        source = kind;
        sourceName = first;
        targetName = second;
    }

    internal enum TranslationSource
    {
    }
}

public sealed partial class OptionsForm5 : Form
{
    private IContainer components;
    private TextBox textBox1;
    private TextBox textBox2;
    private Label label1;
    private Label label2;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    public OptionsForm5()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Releases the container only on an explicit Dispose, and calls the base on every path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

internal sealed class BoxShape : ChamferElement
{
    /// <summary>
    /// Passes all six arguments unchanged to ChamferElement and adds no state of its own.
    /// </summary>
    internal BoxShape(string name, ColorPalette3 color, double first, double second, double third, double fourth) : base(name, color, first, second, third, fourth)
    {
    }
}

public sealed partial class SettingsForm5 : Form
{
    private IContainer components;
    private ListBox listBox1;
    private GroupBox groupBox1;
    private TextBox textBox1;
    private Label label1;
    private ComboBox comboBox1;
    private Label label2;
    private TextBox textBox2;
    private Label label3;
    private ComboBox comboBox2;
    private Label label4;
    private TextBox textBox3;
    private Label label5;
    private ComboBox comboBox3;
    private Label label6;
    private TextBox textBox4;
    private Label label7;
    private TextBox textBox5;
    private Button button1;
    private Button button2;
    private Button button3;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private Button button4;
    private Button button5;
    private GroupBox groupBox2;
    private ComboBox comboBox4;
    private GroupBox groupBox3;
    private Label label8;
    private Label label9;
    private TextBox textBox6;
    private TextBox textBox7;
    private Label label10;
    private Label label11;
    private ComboBox comboBox5;
    private ListBox listBox2;
    private ListBox listBox3;
    private Button button6;
    private Button button7;
    private Button button8;
    private Button button9;
    private Label label12;
    private ComboBox comboBox6;
    private Button button10;
    private Button button11;
    private Button button12;
    private Button button13;
    private Button button14;
    private GroupBox groupBox4;
    private Button button15;
    private TextBox textBox8;
    private TextBox textBox9;
    private Label label13;
    private Label label14;
    private Button button16;
    public SettingsForm5()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Same dispose pattern as the other forms: the container is freed only when disposing, and the
    /// base is called on every path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

internal sealed class FormFields
{
    /// <summary>
    /// Static control references shared by all instances; every one starts as null.
    /// </summary>
    private static System.Windows.Forms.ComboBox comboBox1;
    private static System.Windows.Forms.ComboBox comboBox2;
    private static System.Windows.Forms.TextBox textBox1;
    private static System.Windows.Forms.TextBox textBox2;
    private static System.Windows.Forms.TextBox textBox3;
    private static System.Windows.Forms.TextBox textBox4;
    private static System.Windows.Forms.TextBox textBox5;
    private static System.Windows.Forms.TextBox textBox6;
    private static System.Windows.Forms.TextBox textBox7;
    private static System.Windows.Forms.Label label1;
    private static System.Windows.Forms.TextBox textBox8;
    private static System.Windows.Forms.ComboBox comboBox3;
    private static System.Windows.Forms.Label label2;
    private static System.Windows.Forms.ComboBox comboBox4;
    private static System.Windows.Forms.TextBox textBox9;
    private static System.Windows.Forms.TextBox textBox10;
    private static System.Windows.Forms.TextBox textBox11;
    private static System.Windows.Forms.ComboBox comboBox5;
    private static System.Windows.Forms.ComboBox comboBox6;
    private static System.Windows.Forms.TextBox textBox12;
    private static System.Windows.Forms.TextBox textBox13;
    private static System.Windows.Forms.TextBox textBox14;
    private static System.Windows.Forms.TextBox textBox15;
    private static System.Windows.Forms.TextBox textBox16;
    private static System.Windows.Forms.Label label3;
    private static System.Windows.Forms.TextBox textBox17;
    private static System.Windows.Forms.TextBox textBox18;
    private static System.Windows.Forms.TextBox textBox19;
    private static System.Windows.Forms.TextBox textBox20;
    private static System.Windows.Forms.TextBox textBox21;
    private static System.Windows.Forms.TextBox textBox22;
    public FormFields()
    {
    }
}

internal sealed class SequenceCounter
{
    /// <summary>
    /// Static and starting at 1, so every user of the class reads the same counter.
    /// </summary>
    private static int nextValue = 1;
    public SequenceCounter()
    {
    }
}

internal sealed class SnapHelper
{
    public SnapHelper()
    {
    }
}

internal sealed class GuideHelper
{
    public GuideHelper()
    {
    }
}

internal sealed class ZoomHelper
{
    public ZoomHelper()
    {
    }
}

public sealed partial class SearchForm : Form
{
    private IContainer components;
    private Label label1;
    private TextBox textBox1;
    private Label label2;
    private TextBox textBox2;
    private TextBox textBox3;
    private Label label3;
    private ComboBox comboBox1;
    private Label label4;
    private ListBox listBox1;
    private Label label5;
    private TextBox textBox4;
    private Button button1;
    private ListBox listBox2;
    private Label label6;
    private Button button2;
    private Button button3;
    private Button button4;
    public SearchForm()
    {
        InitializeComponent();
        // Centering runs after InitializeComponent, so it uses the form's final size.
        base.CenterToParent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}

internal sealed partial class ColorPalette3
{
    private NamedColor color;

    private int index;
    /// <summary>
    /// The byte parameters keep each channel between 0 and 255; an int argument needs an explicit
    /// cast to compile.
    /// </summary>
    internal ColorPalette3(string name, byte red, byte green, byte blue)
    {
        color = new NamedColor(name, red, green, blue);
    }

    /// <summary>
    /// Keeps the given instance without copying it, so two palettes built from the same NamedColor
    /// share one object.
    /// </summary>
    internal ColorPalette3(NamedColor namedColor)
    {
        color = namedColor;
    }

    /// <summary>
    /// Static palette colors whose names come from StringLookup and whose channels are red, green,
    /// blue bytes, for example 192, 192, 192 for silver.
    /// </summary>
    public static NamedColor silver = new NamedColor(StringLookup.Get(-537390595), 192, 192, 192);
    public static NamedColor darkGray = new NamedColor(StringLookup.Get(-537390608), 50, 50, 50);
    public static NamedColor darkOrange = new NamedColor(StringLookup.Get(-537390716), 255, 140, 0);
    public static NamedColor blue = new NamedColor(StringLookup.Get(-537328799), 0, 0, 255);
    public static NamedColor red = new NamedColor(StringLookup.Get(-537328809), 255, 0, 0);
    public static NamedColor saddleBrown = new NamedColor(StringLookup.Get(-537390697), 139, 69, 19);
    public static NamedColor tan = new NamedColor(StringLookup.Get(-537390677), 210, 180, 140);
    public static NamedColor green = new NamedColor(StringLookup.Get(-537328787), 0, 128, 0);
    public static NamedColor yellow = new NamedColor(StringLookup.Get(-537328778), 255, 255, 0);
    public static NamedColor white = new NamedColor(StringLookup.Get(-537328887), 255, 255, 255);

    internal sealed partial class NamedColor
    {
        private string name;
        private byte red;
        private byte green;
        private byte blue;
        /// <summary>
        /// Set(red) picks the byte overload because red is a byte, so it stores the red channel and
        /// not the name.
        /// </summary>
        internal NamedColor(string name, byte red, byte green, byte blue)
        {
            Set(name);
            Set(red);
            SetGreen(green);
            SetBlue(blue);
        }

        internal string GetName() => name;

        private void Set(string value) => name = value;

        private void Set(byte value) => red = value;

        private void SetGreen(byte value) => green = value;

        private void SetBlue(byte value) => blue = value;
    }

    /// <summary>
    /// Returns the wrapped color's name, so color must be non-null when this is called.
    /// </summary>
    internal string ColorName() => color.GetName();
}

/// <summary>
/// Has no fields, and its constructor does nothing.
/// </summary>
internal sealed class ToolbarHelper
{
    public ToolbarHelper()
    {
    }
}
