/*
 * Process-wide static state for an interactive drawing canvas: two Graphics objects and a
 * back-buffer bitmap, canvas size, the active dbView, view offsets and origin, world bounds,
 * display toggles, zoom and rotation, and mouse points for panning, moving, resizing and rectangle
 * selection. Because every field is static, all code using this class shares one set of values.
 * Public fields are the ones other classes may set directly; the private ones can change only
 * inside this class.
 */
using System.Windows.Forms;
using Builder.Base.db;

internal sealed class DrawingCanvasState
{
    private static System.Drawing.Graphics canvasGraphics;

    private static System.Drawing.Graphics bufferGraphics;

    private static System.Windows.Forms.Panel canvasPanel;

    private static System.Windows.Forms.Cursor savedCursor;

    private static int canvasWidth;

    private static int canvasHeight;

    private static System.Drawing.Bitmap backBuffer;

    private static bool isResizing;

    private static bool isMoving;

    private static int handleIndex;

    public static ToolStripTextBox coordinateStatusBox;

    private static int drawMode = 0;

    public static dbView activeView = null;

    private static double offsetX = 0.0;

    private static double offsetY = 0.0;

    private static double originX = 0.0;

    private static double originY = 0.0;

    /// <summary>
    /// The bounds start as a 2000 by 2000 square centred on the origin, from -1000 to 1000 on each
    /// axis.
    /// </summary>
    private static double minX = -1000.0;

    private static double minY = -1000.0;

    private static double maxX = 1000.0;

    private static double maxY = 1000.0;

    private static int margin = 100;

    private static int gridSize = 0;

    public static bool showGrid = false;

    public static bool showRulers = false;

    public static bool snapToGrid = false;

    /// <summary>
    /// Zoom starts at 100 percent; maxZoomPercent holds 1000, ten times that start.
    /// </summary>
    public static int zoomPercent = 100;

    public static int maxZoomPercent = 1000;

    public static int rotationIndex = 0;

    public static bool isDirty = false;

    private static bool isPanning = false;

    private static bool isSelecting = false;

    private static System.Drawing.Point panStart = new(0, 0);

    private static System.Drawing.Point panEnd = new(0, 0);

    private static System.Drawing.Point selectionStart = new(0, 0);

    private static System.Drawing.Point selectionEnd = new(0, 0);

    private static System.Drawing.Point lastMouse = new(0, 0);

    private static System.Drawing.Point currentMouse = new(0, 0);

    public static bool showLabels = false;

    public static bool showGuides = false;

    public static bool showHandles = false;

    public static bool showNames = false;

    private static bool isDrawingRectangle = false;

    private static System.Drawing.Rectangle selectionRectangle = new(0, 0, 0, 0);

    public static Pair selectionPair = new();

    private static int handleSize = 3;
}
