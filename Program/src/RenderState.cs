/*
 * Static rendering state holds a Graphics target and its size, the active dbView, view offsets and
 * origin, and world bounds of -1000 to 1000. It also holds a margin of 100, a fill ratio of 0.8,
 * grid and ruler toggles, a rotation index, and mouse points for panning and selection. The using
 * alias makes Point mean System.Drawing.Point, so every Point field here is that struct. Each
 * field is static, so there is one copy for the whole process.
 */
using System.Drawing;
using Point = System.Drawing.Point;
using Builder.Base.db;

internal sealed class RenderState
{
    private static Graphics graphics;

    private static int width;

    private static int height;

    public static dbView activeView = null;

    private static double offsetX = 0.0;

    private static double offsetY = 0.0;

    private static double originX = 0.0;

    private static double originY = 0.0;

    private static double minX = -1000.0;

    private static double minY = -1000.0;

    private static double maxX = 1000.0;

    private static double maxY = 1000.0;

    private static int margin = 100;

    private static int gridSize = 0;

    private static double fillRatio = 0.8;

    public static bool showGrid = false;

    public static bool showRulers = false;

    public static int rotationIndex = 0;

    private static bool isPanning = false;

    private static bool isSelecting = false;

    private static Point panStart = new(0, 0);

    private static Point panEnd = new(0, 0);

    private static Point selectionStart = new(0, 0);

    private static Point selectionEnd = new(0, 0);

    private static Point lastMouse = new(0, 0);

    private static Point currentMouse = new(0, 0);
}
