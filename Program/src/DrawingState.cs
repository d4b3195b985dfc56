/*
 * Process-wide static state for a canvas that renders into a snapshot bitmap: Graphics objects,
 * panel, saved cursor, canvas and bitmap sizes, a zoom status label, the active dbView, view
 * offsets, origin and bounds, display toggles, zoom, rotation, a dirty flag, and mouse points for
 * panning and selection. Every field is static, so all users share one copy.
 */
using Builder.Base.db;

internal sealed class DrawingState
{
    private static System.Drawing.Graphics canvasGraphics;

    private static System.Drawing.Graphics bufferGraphics;

    private static System.Windows.Forms.Panel canvasPanel;

    private static System.Windows.Forms.Cursor savedCursor;

    private static int canvasWidth;

    private static int canvasHeight;

    /// <summary>
    /// Public, so any class can read or replace the snapshot directly.
    /// </summary>
    public static System.Drawing.Bitmap snapshotBitmap;

    private static int bitmapWidth;

    private static int bitmapHeight;

    public static System.Windows.Forms.ToolStripStatusLabel zoomStatusLabel;

    private static int drawMode = 0;

    public static dbView activeView = null;

    private static double offsetX = 0.0;

    private static double offsetY = 0.0;

    private static double originX = 0.0;

    private static double originY = 0.0;

    /// <summary>
    /// Bounds start at -1000 to 1000 on both axes, a 2000-unit square centred on zero.
    /// </summary>
    private static double minX = -1000.0;

    private static double minY = -1000.0;

    private static double maxX = 1000.0;

    private static double maxY = 1000.0;

    /// <summary>
    /// Margin starts at 80 and is set once by its field initializer.
    /// </summary>
    private static int margin = 80;

    private static int gridSize = 0;

    public static bool showGrid = false;

    public static bool showRulers = false;

    public static bool snapToGrid = false;

    public static int zoomPercent = 100;

    public static int maxZoomPercent = 1000;

    public static int rotationIndex = 0;

    public static bool isDirty = false;

    private static bool isPanning = false;

    private static bool isSelecting = false;

    private static System.Drawing.Point panStart = new System.Drawing.Point(0, 0);

    private static System.Drawing.Point panEnd = new System.Drawing.Point(0, 0);

    private static System.Drawing.Point selectionStart = new System.Drawing.Point(0, 0);

    private static System.Drawing.Point selectionEnd = new System.Drawing.Point(0, 0);

    private static System.Drawing.Point lastMouse = new System.Drawing.Point(0, 0);

    private static System.Drawing.Point currentMouse = new System.Drawing.Point(0, 0);

    public static bool showLabels = false;

    public static bool showGuides = false;
}
