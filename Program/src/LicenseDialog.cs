using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using Builder.Base.db;
using Builder.Base.Logging;
using Builder.PDF.Core;

public sealed partial class LicenseDialog : Form, IPinHandler, IActionHandler
{
    private INameEditor nameEditor;
    private DataCache dataCache;
    private DisplayOptions.tb displayOptions;

    private string currentName;

    private List<string> names = null;

    private IContainer components = null;
    private ComboBox nameComboBox;
    private TextBox nameTextBox;
    private Label nameLabel;
    private Label valueLabel;
    private Button okButton;
    private Button cancelButton;
    private HelpProvider helpProvider;
    private Label pathLabel;
    private TextBox pathTextBox;
    private Button browseButton;
    private Label infoLabel;
    private Button applyButton;
    private Label statusLabel;
    private CheckBox confirmCheckBox;

    /// <summary>
    /// The form is built before the fields are set, because the help provider below is one of its
    /// controls.
    /// </summary>
    internal LicenseDialog(INameEditor nameEditor, DataCache dataCache, DisplayOptions.tb displayOptions)
    {
        mib();
        this.nameEditor = nameEditor;
        this.dataCache = dataCache;
        this.displayOptions = displayOptions;
        helpProvider.HelpNamespace = ju.dyr().dxp;
        // Keeps the dialog above other windows.
        TopMost = true;
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private DocumentHost documentHost;

    public void Bind(DocumentHost host) => documentHost = host;

    public void OnSelected(EventSource source, object item) => currentName = item?.ToString();

    public void OnDeselected(EventSource source, object item) => currentName = null;

    private void mib()
    {
        helpProvider = new HelpProvider();
    }
}
public sealed partial class ListDialog : Form
{
    private IContainer components = null;
    private ListBox itemListBox = null;

    public ListDialog()
    {
        fkh();
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void fkh()
    {
    }
}
public sealed partial class ChoiceDialog : Form
{
    private IContainer components = null;
    private Button okButton = null;
    private Button cancelButton = null;
    private GroupBox optionGroupBox = null;
    private TextBox valueTextBox = null;
    private Label valueLabel = null;
    private RadioButton firstRadioButton = null;
    private RadioButton secondRadioButton = null;

    public ChoiceDialog()
    {
        fkq();
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void fkq()
    {
    }
}
/// <summary>
/// All of its controls are static, so every instance shares them.
/// </summary>
internal sealed class FieldPanel
{
    private static GridPanel gridPanel = null;
    private static System.Windows.Forms.ComboBox fieldComboBox1;
    private static System.Windows.Forms.ComboBox fieldComboBox2;
    private static System.Windows.Forms.ComboBox fieldComboBox3;
    private static System.Windows.Forms.ComboBox fieldComboBox4;
    private static System.Windows.Forms.ComboBox fieldComboBox5;
    private static System.Windows.Forms.ComboBox fieldComboBox6;
    private static System.Windows.Forms.ComboBox fieldComboBox7;
    private static System.Windows.Forms.ComboBox fieldComboBox8;
    private static System.Windows.Forms.TextBox fieldTextBox1 = null;
    private static System.Windows.Forms.ComboBox fieldComboBox9;
    private static System.Windows.Forms.TextBox fieldTextBox2 = null;
    private static System.Windows.Forms.ComboBox fieldComboBox10;
    private static System.Windows.Forms.TextBox fieldTextBox3 = null;
    private static System.Windows.Forms.ComboBox fieldComboBox11;
    private static System.Windows.Forms.TextBox fieldTextBox4 = null;
    private static System.Windows.Forms.ComboBox fieldComboBox12;
    private static System.Windows.Forms.TextBox fieldTextBox5 = null;
    private static System.Windows.Forms.ComboBox fieldComboBox13;
    private static System.Windows.Forms.TextBox fieldTextBox6 = null;
    private static System.Windows.Forms.TextBox fieldTextBox7 = null;
    private static System.Windows.Forms.TextBox fieldTextBox8 = null;
    private static System.Windows.Forms.TextBox fieldTextBox9 = null;
    private static System.Windows.Forms.TextBox fieldTextBox10 = null;
    private static System.Windows.Forms.TextBox fieldTextBox11 = null;
    private static System.Windows.Forms.TextBox fieldTextBox12 = null;
    private static System.Windows.Forms.ComboBox fieldComboBox14;
    private static System.Windows.Forms.TextBox fieldTextBox13;

    public FieldPanel()
    {
    }
}
public sealed class UpdateChecker
{
    private bool isChecked;
    private string latestVersion = string.Empty;
    private string currentVersion = string.Empty;
    /// <summary>
    /// The constructor blocks until the version check ends, unless Palette.lfk is set.
    /// </summary>
    public UpdateChecker()
    {
        currentVersion = Palette.lax;
        if (!Palette.lfk)
        {
            CheckForUpdatesAsync().Wait();
        }
    }

    /// <summary>
    /// Reads the latest version from one of two addresses. Any exception is logged and shown in a
    /// message box and is not rethrown.
    /// </summary>
    private async Task CheckForUpdatesAsync()
    {
        try
        {
            Log.Info("CheckUpdateFromWeb");
            string address;
            // Palette.mql() decides which address is used.
            if (Palette.mql())
                address = Palette.lcl;
            else
                address = Palette.lck;
            using (HttpClient client = new HttpClient())
            {
                Uri url = new Uri(address);
                HttpResponseMessage resp = await client.GetAsync(url);
                // On a status that is not a success, nothing happens and latestVersion stays
                // empty.
                if (resp.IsSuccessStatusCode)
                {
                    string content = await resp.Content.ReadAsStringAsync();
                    // Only trailing CR and LF characters are removed. For example, "2.1\r\n"
                    // becomes "2.1".
                    latestVersion = content.TrimEnd('\r', '\n');
                }
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            MessageBox.Show("Update Information Obtaining Fault." + Palette.lfs(), "Update Information");
        }
    }

    /// <summary>
    /// Shows the update form when the server names a version other than the running one.
    /// </summary>
    public void ApplyDefaults()
    {
        if (latestVersion.Length > 0 && latestVersion != currentVersion)
        {
            new BrowserForm(this).ShowDialog();
        }
    }
}
public sealed partial class PinCollector
{
    private dbView sourceView;
    private dbView targetView;
    private List<dbPin> pins;
    private bool isCollected;
    /// <summary>
    /// The pins are collected once, when the object is built.
    /// </summary>
    internal PinCollector(dbView view)
    {
        sourceView = view;
        pins = fnk(view);
    }

    /// <summary>
    /// The pins of the view, in its order.
    /// </summary>
    private List<dbPin> fnk(dbView view)
    {
        isCollected = true;
        return new List<dbPin>(System.Linq.Enumerable.OfType<dbPin>(view.lPin));
    }
}
internal sealed class AnnotationHelper
{
    public AnnotationHelper()
    {
    }
}
internal sealed class DefaultSettings2
{
    public DefaultSettings2()
    {
    }
    private static bool firstOption = false;
    private static bool secondOption = false;
    private static bool thirdOption = false;
    private static bool fourthOption = false;
    /// <summary>
    /// The three category names, in order.
    /// </summary>
    private static string[] categoryNames = new string[] { "SCH", "PCB", "FPD" };
}
public sealed partial class FilterDialog : Form
{
    private IContainer components = null;
    private GroupBox filterGroupBox = null;
    private CheckBox filterCheckBox1;
    private CheckBox filterCheckBox2;
    private CheckBox filterCheckBox3;
    private CheckBox filterCheckBox4;
    private CheckBox filterCheckBox5;
    private CheckBox filterCheckBox6;
    private CheckBox filterCheckBox7;
    private CheckBox filterCheckBox8;
    private Button okButton;
    private Button cancelButton;
    private Label filterLabel;
    private CheckBox selectAllCheckBox;
    private List<string> selectedItems = new List<string>();

    public FilterDialog()
    {
        mjl();
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void mjl()
    {
    }
}
internal sealed class DrawingSurface
{
    private Graphics graphics;
    private Bitmap bitmap;
    private int width;
    private int height;
    /// <summary>
    /// Width and height start at 0, and no bitmap is made here.
    /// </summary>
    public DrawingSurface()
    {
        width = 0;
        height = 0;
    }
}
internal sealed class MathHelper
{
    public MathHelper()
    {
    }
}
internal sealed class PointHelper
{
    public PointHelper()
    {
    }
}
internal sealed partial class TableBuilder2
{
    private System.Data.DataTable table;
    private string title;
    private string[] columns;
    private bool includeHeader;
    /// <summary>
    /// Same as the four-argument constructor with includeHeader set to false.
    /// </summary>
    internal TableBuilder2(System.Data.DataTable table, string title, string[] columns)
    {
        fpl(table);
        fpl(title);
        fpl(columns);
        fpl(false);
    }
    internal TableBuilder2(System.Data.DataTable table, string title, string[] columns, bool includeHeader)
    {
        fpl(table);
        fpl(title);
        fpl(columns);
        fpl(includeHeader);
    }

    private void fpl(System.Data.DataTable value) => table = value;
    private void fpl(string value) => title = value;
    private void fpl(string[] value) => columns = value;
    private void fpl(bool value) => includeHeader = value;
}
public sealed class ToolRegistry
{
    public ToolRegistry()
    {
    }
}
internal sealed class StyleHelper
{
    public StyleHelper()
    {
    }
}
internal sealed class ColorHelper
{
    public ColorHelper()
    {
    }
}
public sealed partial class SelectionDialog : Form
{
    private string selectedItem;
    private IContainer components = null;
    private ListBox itemListBox = null;

    public SelectionDialog()
    {
        mjs();
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void mjs()
    {
    }
}
public sealed class ExtractionResult
{
    public string sourceName;
    public System.Collections.ArrayList pages = new System.Collections.ArrayList();
    public System.Collections.ArrayList tables = new System.Collections.ArrayList();
}
internal sealed class PageHelper
{
    public PageHelper()
    {
    }
}
internal sealed class BoundsHelper
{
    public BoundsHelper()
    {
    }
}
internal abstract class ShapeBase
{
    protected ShapeBase()
    {
    }
    internal abstract double GetPrimaryMeasure();

    internal abstract double GetSecondaryMeasure();
}
internal sealed class LayerHelper
{
    public LayerHelper()
    {
    }
}
public sealed partial class PairingDialog : Form
{
    private IContainer components = null;
    private ComboBox pinComboBox;
    private Label pinLabel;
    private Button okButton;
    private Button cancelButton;
    private TextBox nameTextBox;
    private Label nameLabel;
    private Label xLabel;
    private TextBox xTextBox;
    private TextBox yTextBox;
    private Label yLabel;
    private GroupBox offsetGroupBox;
    private DisplayOptions.ElementFilter elementFilter;
    private ColumnNames columnNames;

    internal PairingDialog(ColumnNames columnNames, DisplayOptions.ElementFilter elementFilter)
    {
        fqy();
        this.elementFilter = elementFilter;
        this.columnNames = columnNames;
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void fqy()
    {
    }
}
internal sealed class ViewHelper
{
    public ViewHelper()
    {
    }
}
internal sealed class ValueEditorPanel
{
    private static TextBox valueTextBox1 = null;
    private static TextBox valueTextBox2 = null;
    private static TextBox valueTextBox3 = null;
    private static TextBox valueTextBox4 = null;
    private static TextBox valueTextBox5 = null;
    private static TextBox valueTextBox6 = null;
    private static TextBox valueTextBox7 = null;
    private static TextBox valueTextBox8 = null;
    private static TextBox valueTextBox9 = null;
    private static TextBox valueTextBox10 = null;
    private static TextBox valueTextBox11 = null;
    private static TextBox valueTextBox12 = null;
    private static TextBox valueTextBox13 = null;
    private static TextBox valueTextBox14 = null;
    private static TextBox valueTextBox15 = null;
    private static TextBox valueTextBox16 = null;
    private static TextBox valueTextBox17 = null;
    private static TextBox valueTextBox18 = null;
    private static TextBox valueTextBox19 = null;
    private static TextBox valueTextBox20 = null;
    private static TextBox valueTextBox21 = null;

    public ValueEditorPanel()
    {
    }
}
internal sealed class PillarShape : ShapeBase2
{
    private double width;
    private double height;
    private double depth;
    private double cornerRadius;
    protected double topMargin;
    protected double sideMargin;
    internal PillarShape(string name, ColorPalette3 palette, GeometryBase.ShapeKind kind, double width, double height, double depth, double elevation, double sideMargin, double topMargin)
        : base(name, elevation, palette)
    {
        label = name;
        this.width = width;
        this.height = height;
        this.depth = depth;

        // A shape of this kind gets a rectangular part centred at half the width; any other kind
        // gets a scaled part with the 0.82 and 0.18 ratios and the 等倍拡大 style.
        if (kind == GeometryBase.ShapeKind.角形)
        {
            geometry = new RectangularPart(palette.ColorName(), new Vector3D(width / 2.0, 0.0, elevation), width, height / 2.0);
        }
        else
        {
            geometry = new ScaledPart(palette.ColorName(), new Vector3D(0.0, 0.0, elevation), width, height, depth, 0.82, 0.18, false);
            style = GeometryBase.ShapeKind.等倍拡大;
        }

        this.topMargin = topMargin;
        this.sideMargin = sideMargin;
    }
}
internal sealed class SegmentHelper
{
    public SegmentHelper()
    {
    }
}
internal sealed partial class RangeSet
{
    private bool isRange;
    private string name;
    internal int count;
    internal int[] values = new int[0];
    /// <summary>
    /// A single value, not a range. count is 1 but values stays empty.
    /// </summary>
    internal RangeSet(string name)
    {
        ftd(name);
        ftd(false);
        count = 1;
    }
    /// <summary>
    /// Fills values with every integer from first to last inclusive, in either direction. For
    /// example, (5, 2) gives 5, 4, 3, 2 with count 4.
    /// </summary>
    internal RangeSet(string name, int first, int last)
    {
        ftd(name);
        ftd(true);
        // The + 1 counts both ends. If first equals last, there is one value.
        count = System.Math.Abs(last - first) + 1;
        values = new int[count];
        int index = 0;
        if (first > last)
        {
            for (int value = first; value >= last; value--)
            {
                values[index++] = value;
            }
            // This return keeps the rising loop below from also running after a falling range is
            // filled.
            return;
        }
        for (int value = first; value <= last; value++)
        {
            values[index++] = value;
        }
    }

    private void ftd(string value) => name = value;
    private void ftd(bool value) => isRange = value;
}
internal sealed class SizeHelper
{
    public SizeHelper()
    {
    }
}
internal sealed class ScaleHelper
{
    public ScaleHelper()
    {
    }
}
internal sealed class EditorPanel
{
    private static TextBox fieldTextBox1 = null;
    private static TextBox fieldTextBox2 = null;
    private static TextBox fieldTextBox3 = null;
    private static TextBox fieldTextBox4 = null;
    private static TextBox fieldTextBox5 = null;
    private static TextBox fieldTextBox6 = null;
    private static TextBox fieldTextBox7 = null;
    private static TextBox fieldTextBox8 = null;
    private static TextBox fieldTextBox9 = null;
    private static TextBox fieldTextBox10 = null;
    private static TextBox fieldTextBox11 = null;
    private static TextBox fieldTextBox12 = null;
    private static TextBox fieldTextBox13 = null;
    private static TextBox fieldTextBox14 = null;

    public EditorPanel()
    {
    }
}
internal class ArchShape : ShapeBase2
{
    protected double bottomY;
    protected double heightRatio = 0.7;
    internal ArchShape(string name, ColorPalette3 palette, double width, double height, double depth, double elevation)
        : base(name, elevation, palette)
    {
        position = new Vector3D(0.0, 0.0, elevation);
        // Overrides the field's 0.7 default, so every instance built here uses 0.8.
        heightRatio = 0.8;

        geometry = __n9d6607850ee9718adc72b037(palette.ColorName(), width, height, depth);
        // The bottom is the depth measured up from the elevation.
        bottomY = depth + elevation;
    }

    /// <summary>
    /// An arch: heightRatio of the height, its top rounded by half the width, depth thick.
    /// </summary>
    private GeometryBase __n9d6607850ee9718adc72b037(string name, double width, double height, double depth) => new CurvedSegment(name, position, depth, width, height * heightRatio, width / 2.0);
}
internal sealed class StrokeHelper
{
    public StrokeHelper()
    {
    }
}
