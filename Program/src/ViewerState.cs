using System.Runtime.CompilerServices;
using Builder.Base.Logging;
using Builder.Base.db;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
/// <summary>
/// Holds the viewer's shared state as static fields, so every viewer in the process sees the same
/// values.
/// </summary>
internal sealed class ViewerState
{
    public static bool isPaused = false;
    public static ToolStripStatusLabel statusLabel = null;

    /// <summary>
    /// Starts at 3.
    /// </summary>
    public static int sampleCount = 3;
    /// <summary>
    /// Each of the five markers has its own visibility flag and its own X and Y, all starting
    /// hidden at 0,0.
    /// </summary>
    public static bool markerOneVisible = false;
    public static int markerOneX = 0;
    public static int markerOneY = 0;
    public static bool markerTwoVisible = false;
    public static int markerTwoX = 0;
    public static int markerTwoY = 0;
    public static bool markerThreeVisible = false;
    public static int markerThreeX = 0;
    public static int markerThreeY = 0;
    public static bool markerFourVisible = false;
    public static int markerFourX = 0;
    public static int markerFourY = 0;
    public static bool markerFiveVisible = false;
    public static int markerFiveX = 0;
    public static int markerFiveY = 0;
    /// <summary>
    /// The grid starts shown and the axes start hidden.
    /// </summary>
    public static bool showGrid = true;
    public static bool showAxes = false;
    public static dbView currentView = null;
    private static double originX = 0.0;
    private static double originY = 0.0;

    /// <summary>
    /// Scales start at 1.0 and the bounds run from -1000 to 1000 on both axes.
    /// </summary>
    private static double scaleX = 1.0;
    private static double scaleY = 1.0;
    private static double minX = -1000;
    private static double minY = -1000;
    private static double maxX = 1000;
    private static double maxY = 1000;
    public static int zoomStep = 10;
    private static Bitmap canvasBitmap;
    private static bool isDragging = false;
    private static bool isPanning = false;
    private static Point dragStart = new Point(0, 0);
    private static Point dragEnd = new Point(0, 0);
    private static Panel canvasPanel;
    private static Graphics bitmapGraphics;
    private static Graphics panelGraphics;
    private static Point pointA = new Point(0, 0);
    private static Point pointB = new Point(0, 0);
    private static Point pointC = new Point(0, 0);
    private static Point pointD = new Point(0, 0);
    private static Point pointE = new Point(0, 0);
    private static Pair selectedPair = new Pair();

    private static int drawOffsetX = 0;
    private static int drawOffsetY = 0;

    private static int stepLimit = 100;
    private static int stepIndex = 0;

    /// <summary>
    /// Set to 0.8 here.
    /// </summary>
    private static double fillRatio = 0.8;
    public static bool needsRedraw = false;
    private static dbList shapeList = new dbList();
    private static dbPolygon currentPolygon = null;
    private static dbPolygon workPolygon = new dbPolygon();
    private static dbPath workPath = new dbPath();

    /// <summary>
    /// Count limits: 1000 points, 10000 shapes, 100000 items, with a minimum item count of 100.
    /// </summary>
    public static int maxPoints = 1000;
    public static int maxShapes = 10000;
    public static int maxItems = 100000;
    public static int minItemCount = 100;

    private static bool hasSelection = false;
    private static Rectangle selectionBounds = new Rectangle(0, 0, 0, 0);

    /// <summary>
    /// The main form whose preview panel this state draws on; cleared when that form closes.
    /// </summary>
    public static MainForm evz;

    /// <summary>
    /// Resize asks for a redraw; a mouse press starts a drag from its point.
    /// </summary>
    public static void exn(object sender, System.EventArgs e)
    {
        needsRedraw = true;
        if (e is MouseEventArgs mouse)
        {
            isDragging = true;
            dragStart = mouse.Location;
            dragEnd = mouse.Location;
        }
    }

    public static void exo(object sender, MouseEventArgs e)
    {
        if (isDragging)
        {
            dragEnd = e.Location;
            needsRedraw = true;
        }
    }

    /// <summary>
    /// A mouse release, or the mouse entering the panel, ends any drag.
    /// </summary>
    public static void exp(object sender, System.EventArgs e) => isDragging = false;

    /// <summary>
    /// The wheel zooms in or out by zoomStep percent.
    /// </summary>
    public static void exm(object sender, MouseEventArgs e)
    {
        double factor = e.Delta > 0 ? 1.0 + (zoomStep / 100.0) : 1.0 / (1.0 + (zoomStep / 100.0));
        scaleX *= factor;
        scaleY *= factor;
        needsRedraw = true;
    }

    /// <summary>
    /// Back to the start: no view, no drag, unit scale.
    /// </summary>
    public static void eyl()
    {
        currentView = null;
        isDragging = false;
        scaleX = 1.0;
        scaleY = 1.0;
        needsRedraw = false;
    }
}
