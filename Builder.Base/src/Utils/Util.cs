/*
 * Integer geometry helpers for Pair boxes and points. They grow a box to cover boxes or points,
 * measure widths, heights, areas and midpoints, build boxes from a center and size, write box
 * outlines and arcs as point lists, and bound the pins of a dbView. Most helpers treat xy1 as the
 * low corner and xy2 as the high corner, because they grow xy1 by taking minimums and xy2 by
 * taking maximums. Several methods change the Pair passed in instead of returning a new one. All
 * division is integer division, so odd sizes lose their remainder.
 */
using System;
using Builder.Base.db;
using static Builder.Base.db.Pair;

namespace Builder.Base.Utils;

public class Util
{
    /// <summary>
    /// Grows parent in place so it also covers child: xy1 takes the smaller value on each axis and
    /// xy2 the larger. If either argument is null it returns without changing anything. A parent of
    /// (0,0)-(0,0) is grown like any other box, so child (5,5)-(10,10) gives (0,0)-(10,10).
    /// </summary>
    public static void orBoundBoxAll(Pair parent, Pair child)
    {
        if (parent == null)
            return;
        if (child == null)
            return;
        if (parent.xy1.x == 0 && parent.xy1.y == 0 && parent.xy2.x == 0 && parent.xy2.y == 0)
        {
        }
        if (child.xy1.x < parent.xy1.x)
            parent.xy1.x = child.xy1.x;
        if (child.xy1.y < parent.xy1.y)
            parent.xy1.y = child.xy1.y;
        if (child.xy2.x > parent.xy2.x)
            parent.xy2.x = child.xy2.x;
        if (child.xy2.y > parent.xy2.y)
            parent.xy2.y = child.xy2.y;
    }

    /// <summary>
    /// Returns a new Pair covering both boxes and leaves both inputs unchanged. box1 is copied
    /// first, then widened by box2. Example: (0,0)-(4,4) with (2,-1)-(6,3) gives (0,-1)-(6,4).
    /// </summary>
    public static Pair ORBoundingBox(Pair box1, Pair box2)
    {
        var outerSoup = new Pair();
        outerSoup.xy1.x = box1.xy1.x;
        outerSoup.xy1.y = box1.xy1.y;
        outerSoup.xy2.x = box1.xy2.x;
        outerSoup.xy2.y = box1.xy2.y;
        var b = box2;
        if (b.xy1.x < outerSoup.xy1.x)
            outerSoup.xy1.x = b.xy1.x;
        if (b.xy1.y < outerSoup.xy1.y)
            outerSoup.xy1.y = b.xy1.y;
        if (b.xy2.x > outerSoup.xy2.x)
            outerSoup.xy2.x = b.xy2.x;
        if (b.xy2.y > outerSoup.xy2.y)
            outerSoup.xy2.y = b.xy2.y;
        return outerSoup;
    }

    /// <summary>
    /// Expresses the half-spread as a whole percent of the midpoint. Example: min 90, max 110 gives
    /// nominal 100, d 10 and 10 * 100 / 100 = 10. The result is truncated, so min 97, max 104 gives
    /// nominal 100, d 3 and 3.
    /// </summary>
    public static int getPercent(int min, int max)
    {
        var nom = nominal(min, max);
        // Guards the division below. For example, min -5 and max 5 have nominal 0, so the method
        // returns 0.
        if (nom == 0)
            return 0;
        var d = nom - min;
        var i = d * 100 / nom;
        return i;
    }

    /// <summary>
    /// Half of the absolute spread, so the order of the arguments does not matter. 90 and 110 give
    /// 10, and a spread of 7 gives 3.
    /// </summary>
    public static int getPlusMinus(int min, int max)
    {
        var plusMinus = Math.Abs(max - min) / 2;
        return plusMinus;
    }

    /// <summary>
    /// Counts pins by the viewType of the pin's cell view. Type 15 is never counted and type 14 is
    /// always counted. Any other type, including pins with no cell (taken as 0), is counted only
    /// when pinType is not 1.
    /// </summary>
    public static int countSearchPins(dbView pView)
    {
        var ct = 0;
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            var padType = 0;
            var pDbView = (dbView)pPin.pCell;
            if (pDbView != null)
                padType = pDbView.viewType;
            switch (padType)
            {
                case 15:
                    break;
                case 14:
                    ct++;
                    break;
                default:
                    if (pPin.pinType != 1)
                        ct++;
                    break;
            }
        }

        return ct;
    }

    /// <summary>
    /// Uses the same cell-type rules as countSearchPins, except that pins in the default branch are
    /// counted whatever their pinType.
    /// </summary>
    public static int countTotalPins(dbView pView)
    {
        var ct = 0;
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            var padType = 0;
            var pDbView = (dbView)pPin.pCell;
            if (pDbView != null)
                padType = pDbView.viewType;
            switch (padType)
            {
                case 15:
                    break;
                case 14:
                    ct++;
                    break;
                default:
                    ct++;
                    break;
            }
        }

        return ct;
    }

    /// <summary>
    /// Walks consecutive vertices and returns the absolute x extent of the first edge that is
    /// neither horizontal nor vertical. Example: (0,10) to (3,13) returns 3. It returns 0 when
    /// every edge is axis-aligned or there are fewer than two points.
    /// </summary>
    public static int getChamfer(dbPolygon pPolygon)
    {
        for (var i = 0; i < pPolygon.lPoints.Count - 1; i++)
        {
            var p1 = (dbPoints)pPolygon.lPoints[i];
            var p2 = (dbPoints)pPolygon.lPoints[i + 1];
            var dx = Math.Abs(p1.xy.x - p2.xy.x);
            var dy = Math.Abs(p1.xy.y - p2.xy.y);
            if (dx > 0 && dy > 0)
                return dx;
        }

        return 0;
    }

    /// <summary>
    /// Returns the absolute x distance between the first two points whose xyType is 1. Points of
    /// any other type are skipped. Example: (10,0) and (13,3) return 3. It returns 0 when fewer
    /// than two such points exist.
    /// </summary>
    public static int getCornerRadius(dbPolygon pPolygon)
    {
        dbPoints? pt = null;
        for (var i = 0; i < pPolygon.lPoints.Count; i++)
        {
            var pPoints = (dbPoints)pPolygon.lPoints[i];
            if (pPoints.xyType == 1 && pt == null)
            {
                pt = pPoints;
            }
            else if (pPoints.xyType == 1)
            {
                var dx = Math.Abs(pt.xy.x - pPoints.xy.x);
                var dy = Math.Abs(pt.xy.y - pPoints.xy.y);
                return dx;
            }
        }

        return 0;
    }

    /// <summary>
    /// Copies all four box coordinates into pArc.bBox and sets stopAngle to 360. No other arc field
    /// is set here.
    /// </summary>
    public static void boxToHalfCircle(Pair box, dbArc pArc)
    {
        var dx = DX(box);
        var dy = DY(box);
        var rx = dx / 2;
        var ry = dy / 2;
        pArc.bBox.xy1.x = box.xy1.x;
        pArc.bBox.xy2.x = box.xy2.x;
        pArc.bBox.xy1.y = box.xy1.y;
        pArc.bBox.xy2.y = box.xy2.y;
        pArc.stopAngle = 360;
    }

    /// <summary>
    /// Overwrites bx with a square of side 2 * radius centered on xy. Example: center (10,20) with
    /// radius 5 gives (5,15)-(15,25).
    /// </summary>
    public static void box(Pair bx, Point xy, int radius)
    {
        bx.xy1.x = xy.x - radius;
        bx.xy2.x = xy.x + radius;
        bx.xy1.y = xy.y - radius;
        bx.xy2.y = xy.y + radius;
    }

    /// <summary>
    /// Creates five points through dbPoints.Create on the path's point list. Their order is xy1,
    /// (xy1.x, xy2.y), xy2, (xy2.x, xy1.y), then xy1 again.
    /// </summary>
    public static void boxToPath(Pair box, dbPath pPath)
    {
        var pPts = dbPoints.Create(pPath.lPoints);
        pPts.xy.x = box.xy1.x;
        pPts.xy.y = box.xy1.y;
        pPts = dbPoints.Create(pPath.lPoints);
        pPts.xy.x = box.xy1.x;
        pPts.xy.y = box.xy2.y;
        pPts = dbPoints.Create(pPath.lPoints);
        pPts.xy.x = box.xy2.x;
        pPts.xy.y = box.xy2.y;
        pPts = dbPoints.Create(pPath.lPoints);
        pPts.xy.x = box.xy2.x;
        pPts.xy.y = box.xy1.y;
        // Repeats the first corner so the outline ends where it starts.
        pPts = dbPoints.Create(pPath.lPoints);
        pPts.xy.x = box.xy1.x;
        pPts.xy.y = box.xy1.y;
    }

    /// <summary>
    /// Builds the same five-point closed outline as boxToPath, in the same corner order, but on a
    /// polygon's point list.
    /// </summary>
    public static void boxToPolygon(Pair box, dbPolygon pPolygon)
    {
        var pPts = dbPoints.Create(pPolygon.lPoints);
        pPts.xy.x = box.xy1.x;
        pPts.xy.y = box.xy1.y;
        pPts = dbPoints.Create(pPolygon.lPoints);
        pPts.xy.x = box.xy1.x;
        pPts.xy.y = box.xy2.y;
        pPts = dbPoints.Create(pPolygon.lPoints);
        pPts.xy.x = box.xy2.x;
        pPts.xy.y = box.xy2.y;
        pPts = dbPoints.Create(pPolygon.lPoints);
        pPts.xy.x = box.xy2.x;
        pPts.xy.y = box.xy1.y;
        pPts = dbPoints.Create(pPolygon.lPoints);
        pPts.xy.x = box.xy1.x;
        pPts.xy.y = box.xy1.y;
    }

    /// <summary>
    /// Picks one of nine points on a 3x3 grid over the box. Codes 0–2 lie on the xy1.y edge, 3–5 on
    /// the middle row and 6–8 on the xy2.y edge, each running xy1.x, middle, xy2.x. Example: box
    /// (0,0)-(10,6) gives (5,3) for code 4 and (5,6) for code 7. Any other code returns the Point
    /// exactly as new Point() made it.
    /// </summary>
    public static Point getBoxCoord(Pair box, int code)
    {
        var retXY = new Point();
        // The half sizes are truncated, so a width of 5 puts the middle column 2 units from xy1.x.
        var dx = DX(box) / 2;
        var dy = DY(box) / 2;
        switch (code)
        {
            case 0:
                retXY.x = box.xy1.x;
                retXY.y = box.xy1.y;
                break;
            case 1:
                retXY.x = box.xy1.x + dx;
                retXY.y = box.xy1.y;
                break;
            case 2:
                retXY.x = box.xy2.x;
                retXY.y = box.xy1.y;
                break;
            case 3:
                retXY.x = box.xy1.x;
                retXY.y = box.xy1.y + dy;
                break;
            case 4:
                retXY.x = box.xy1.x + dx;
                retXY.y = box.xy1.y + dy;
                break;
            case 5:
                retXY.x = box.xy2.x;
                retXY.y = box.xy1.y + dy;
                break;
            case 6:
                retXY.x = box.xy1.x;
                retXY.y = box.xy2.y;
                break;
            case 8:
                retXY.x = box.xy2.x;
                retXY.y = box.xy2.y;
                break;
            case 7:
                retXY.x = box.xy1.x + dx;
                retXY.y = box.xy2.y;
                break;
        }

        return retXY;
    }

    /// <summary>
    /// Moves every edge outward by tol, in place, and a negative tol shrinks the box. Example:
    /// (0,0)-(10,10) with tol 2 becomes (-2,-2)-(12,12).
    /// </summary>
    public static void expandBox(Pair box, int tol)
    {
        box.xy1.x = box.xy1.x - tol;
        box.xy2.x = box.xy2.x + tol;
        box.xy1.y = box.xy1.y - tol;
        box.xy2.y = box.xy2.y + tol;
    }

    /// <summary>
    /// Places each corner halfway between the matching corners of boxMin and boxMax. Example: xy1.x
    /// of -4 and -6 gives (-4 + 6) / 2 - 6 = -5, and xy2.x of 4 and 6 gives 5.
    /// </summary>
    public static Pair nominalBox(Pair boxMin, Pair boxMax)
    {
        var bx = new Pair();
        bx.xy1.x = (boxMin.xy1.x - boxMax.xy1.x) / 2 + boxMax.xy1.x;
        bx.xy1.y = (boxMin.xy1.y - boxMax.xy1.y) / 2 + boxMax.xy1.y;
        bx.xy2.x = (boxMax.xy2.x - boxMin.xy2.x) / 2 + boxMin.xy2.x;
        bx.xy2.y = (boxMax.xy2.y - boxMin.xy2.y) / 2 + boxMin.xy2.y;
        return bx;
    }

    /// <summary>
    /// Builds a box centered on the origin. Odd sizes lose one unit, so dx 5 gives x from -2 to 2.
    /// </summary>
    public static Pair box(int dx, int dy)
    {
        var bx = new Pair();
        bx.xy1.x = -dx / 2;
        bx.xy1.y = -dy / 2;
        bx.xy2.x = dx / 2;
        bx.xy2.y = dy / 2;
        return bx;
    }

    /// <summary>
    /// Builds a box centered on (x,y) using the same truncated half sizes. x 10 with dx 5 gives x
    /// from 8 to 12.
    /// </summary>
    public static Pair box(int x, int y, int dx, int dy)
    {
        var bx = new Pair();
        bx.xy1.x = x - dx / 2;
        bx.xy1.y = y - dy / 2;
        bx.xy2.x = x + dx / 2;
        bx.xy2.y = y + dy / 2;
        return bx;
    }

    /// <summary>
    /// Signed width, xy2.x - xy1.x. It is negative when the corners are reversed.
    /// </summary>
    public static int DX(Pair box)
    {
        var x = box.xy2.x - box.xy1.x;
        var y = box.xy2.y - box.xy1.y;
        return x;
    }

    /// <summary>
    /// Signed height, xy2.y - xy1.y. It is negative when the corners are reversed.
    /// </summary>
    public static int DY(Pair box)
    {
        var x = box.xy2.x - box.xy1.x;
        var y = box.xy2.y - box.xy1.y;
        return y;
    }

    /// <summary>
    /// Signed x step from pPt1 to pPt2, so swapping the arguments flips the sign.
    /// </summary>
    public static int DX(dbPoints pPt1, dbPoints pPt2)
    {
        var x = pPt2.xy.x - pPt1.xy.x;
        var y = pPt2.xy.y - pPt1.xy.y;
        return x;
    }

    /// <summary>
    /// Signed y step from pPt1 to pPt2.
    /// </summary>
    public static int DY(dbPoints pPt1, dbPoints pPt2)
    {
        var x = pPt2.xy.x - pPt1.xy.x;
        var y = pPt2.xy.y - pPt1.xy.y;
        return y;
    }

    /// <summary>
    /// Signed x step between two Points.
    /// </summary>
    public static int DX(Point pPt1, Point pPt2)
    {
        var x = pPt2.x - pPt1.x;
        var y = pPt2.y - pPt1.y;
        return x;
    }

    /// <summary>
    /// Signed y step between two Points.
    /// </summary>
    public static int DY(Point pPt1, Point pPt2)
    {
        var x = pPt2.x - pPt1.x;
        var y = pPt2.y - pPt1.y;
        return y;
    }

    /// <summary>
    /// Signed difference x2 - x1.
    /// </summary>
    public static int DX(int x1, int x2)
    {
        var x = x2 - x1;
        return x;
    }

    /// <summary>
    /// Signed difference y2 - y1.
    /// </summary>
    public static int DY(int y1, int y2)
    {
        var y = y2 - y1;
        return y;
    }

    /// <summary>
    /// Takes the absolute value of the product, so reversed corners still give a positive area.
    /// Example: (0,0)-(4,-3) gives 4 * -3 and returns 12.
    /// </summary>
    public static int areaBox(Pair box)
    {
        var area = 0;
        var dx = DX(box);
        var dy = DY(box);
        area = Math.Abs(dx * dy);
        return area;
    }

    /// <summary>
    /// Adds half the span to xy1, so odd spans round toward xy1. Example: (0,0)-(5,3) gives (2,1).
    /// </summary>
    public static Point center(Pair box)
    {
        var cxy = new Point();
        cxy.x = (box.xy2.x - box.xy1.x) / 2 + box.xy1.x;
        cxy.y = (box.xy2.y - box.xy1.y) / 2 + box.xy1.y;
        return cxy;
    }

    /// <summary>
    /// Computes the same midpoint as center(Pair) but returns only x.
    /// </summary>
    public static int centerX(Pair box)
    {
        var cxy = new Point();
        cxy.x = (box.xy2.x - box.xy1.x) / 2 + box.xy1.x;
        cxy.y = (box.xy2.y - box.xy1.y) / 2 + box.xy1.y;
        return cxy.x;
    }

    /// <summary>
    /// Computes the same midpoint as center(Pair) but returns only y.
    /// </summary>
    public static int centerY(Pair box)
    {
        var cxy = new Point();
        cxy.x = (box.xy2.x - box.xy1.x) / 2 + box.xy1.x;
        cxy.y = (box.xy2.y - box.xy1.y) / 2 + box.xy1.y;
        return cxy.y;
    }

    /// <summary>
    /// Adds half the gap to the smaller x, so the result does not depend on argument order and
    /// rounds toward the smaller value. Example: 3 and 8 give 5 either way.
    /// </summary>
    public static int centerX(Point pt1, Point pt2)
    {
        if (pt1.x < pt2.x)
            return pt1.x + (pt2.x - pt1.x) / 2;
        return pt2.x + (pt1.x - pt2.x) / 2;
    }

    /// <summary>
    /// Uses the same rule as centerX(Point, Point) on y.
    /// </summary>
    public static int centerY(Point pt1, Point pt2)
    {
        if (pt1.y < pt2.y)
            return pt1.y + (pt2.y - pt1.y) / 2;
        return pt2.y + (pt1.y - pt2.y) / 2;
    }

    /// <summary>
    /// Uses the same order-independent midpoint as the Point overload, on the xy field of dbPoints.
    /// </summary>
    public static int centerX(dbPoints pt1, dbPoints pt2)
    {
        if (pt1.xy.x < pt2.xy.x)
            return pt1.xy.x + (pt2.xy.x - pt1.xy.x) / 2;
        return pt2.xy.x + (pt1.xy.x - pt2.xy.x) / 2;
    }

    /// <summary>
    /// Uses the same order-independent midpoint on y of dbPoints.
    /// </summary>
    public static int centerY(dbPoints pt1, dbPoints pt2)
    {
        if (pt1.xy.y < pt2.xy.y)
            return pt1.xy.y + (pt2.xy.y - pt1.xy.y) / 2;
        return pt2.xy.y + (pt1.xy.y - pt2.xy.y) / 2;
    }

    /// <summary>
    /// Returns a new dbPoints whose xy is the box midpoint. Its other fields stay as the
    /// constructor left them.
    /// </summary>
    public static dbPoints centerArc(Pair box)
    {
        var cxy = new dbPoints();
        cxy.xy.x = (box.xy2.x - box.xy1.x) / 2 + box.xy1.x;
        cxy.xy.y = (box.xy2.y - box.xy1.y) / 2 + box.xy1.y;
        return cxy;
    }

    /// <summary>
    /// Uses the same midpoint formula as center(Pair).
    /// </summary>
    public static Point centerCircle(Pair box)
    {
        var cxy = new Point();
        cxy.x = (box.xy2.x - box.xy1.x) / 2 + box.xy1.x;
        cxy.y = (box.xy2.y - box.xy1.y) / 2 + box.xy1.y;
        return cxy;
    }

    /// <summary>
    /// Builds a box of the given size centered on (-cx, -cy), because the offsets are subtracted.
    /// Example: width 10 with cx 3 gives x from -8 to 2.
    /// </summary>
    public static Pair rtnBox(int width, int height, int cx, int cy)
    {
        var box = new Pair();
        box.xy1.x = -(width / 2) - cx;
        box.xy1.y = -(height / 2) - cy;
        box.xy2.x = width / 2 - cx;
        box.xy2.y = height / 2 - cy;
        return box;
    }

    /// <summary>
    /// Builds a box centered on the origin with truncated half sizes, the same result as box(dx,
    /// dy).
    /// </summary>
    public static Pair rtnBox(int width, int height)
    {
        var box = new Pair();
        box.xy1.x = -(width / 2);
        box.xy1.y = -(height / 2);
        box.xy2.x = width / 2;
        box.xy2.y = height / 2;
        return box;
    }

    /// <summary>
    /// Returns the midpoint, rounding toward min. Example: 3 and 8 give 5, but 8 and 3 give -5 / 2
    /// + 8 = 6.
    /// </summary>
    public static int nominal(int min, int max)
    {
        return (max - min) / 2 + min;
    }

    /// <summary>
    /// Emits arc points from istart, stepping down by degrees. When istop is greater than istart,
    /// it runs down to 0, then continues from 360 - degrees down to istop, wrapping through 0. Only
    /// angles reached in whole steps are emitted, and degrees must be positive or the loop never
    /// ends. Example: 90 down to 0 in steps of 45 gives angles 90, 45 and 0.
    /// </summary>
    public static dbList buildArcClockWise(int xctr, int yctr, int radius, int istart, int istop, int degrees)
    {
        double xc = xctr;
        double yc = yctr;
        double radiusr = radius;
        var flag = false;
        var idoit = istart;
        var ict = istop;
        // Wrap case: the first loop stops at 0 and flag starts the second loop. Example: istart
        // 45, istop 270, step 45 gives 45, 0, 315, 270.
        if (istop > istart)
        {
            ict = 0;
            flag = true;
        }

        var lVals = new dbList();
        var it = 1;
        var i = idoit;
        while (i >= ict)
        {
            var pXY = new Point();
            // Multiplies the angle by the degree-to-radian factor and places it from +x toward +y.
            pXY.x = (int)Math.Round(xc + radiusr * Math.Cos(0.0174532925 * i));
            pXY.y = (int)Math.Round(yc + radiusr * Math.Sin(0.0174532925 * i));
            var pPoints = dbPoints.Create(lVals.lPoints);
            pPoints.xy.x = (int)pXY.x;
            pPoints.xy.y = (int)pXY.y;
            pPoints.angle = i;
            // The start point is type 1 and the points in between are type 2.
            if (i == idoit)
                pPoints.xyType = 1;
            else
                pPoints.xyType = 2;
            it++;
            // A point exactly 90 degrees from the start becomes type 3, but the end test below
            // runs later. In the 90-to-0 example the 0 point becomes 3 and then 1.
            if (Math.Abs(i - idoit) == 90) pPoints.xyType = 3;
            // In the wrap case ict is 0, so the point at angle 0 is also marked type 1.
            if (i == ict) pPoints.xyType = 1;
            i -= degrees;
        }

        if (!flag) return lVals;
        it--;
        // Starts one step below 360 so the first loop's 0 point is not repeated at 360.
        var ib = 360 - degrees;
        while (ib >= istop)
        {
            var xy = new Point();
            xy.x = (int)Math.Round(xc + radiusr * Math.Cos(0.017453 * ib));
            xy.y = (int)Math.Round(yc + radiusr * Math.Sin(0.017453 * ib));
            var pPoints = dbPoints.Create(lVals.lPoints);
            pPoints.xy.x = (int)xy.x;
            pPoints.xy.y = (int)xy.y;
            pPoints.angle = ib;
            it--;
            pPoints.xyType = 2;
            // Only the point landing exactly on istop is marked type 1.
            if (ib == istop) pPoints.xyType = 1;
            ib -= degrees;
        }

        return lVals;
    }

    /// <summary>
    /// Emits arc points stepping up from istart by a positive degrees. When istop is less than
    /// istart, the end becomes istop + 360, so angles above 360 are passed to Cos and Sin and
    /// stored in angle as they are. Example: istart 270, istop 90, step 90 gives 270 as type 1, 360
    /// as type 3 and 450 as type 1.
    /// </summary>
    public static dbList buildArcCounterClockWise(int xctr, int yctr, int radius, int istart, int istop, int degrees)
    {
        double xc = xctr;
        double yc = yctr;
        double radiusr = radius;
        var flag = false;
        var idoit = istart;
        var ict = istop;
        if (istop < istart)
        {
            ict = istop + 360;
            flag = true;
        }

        var lVals = new dbList();
        var it = 1;
        for (var i = idoit; i <= ict; i += degrees)
        {
            var pXY = new Point();
            pXY.x = (int)Math.Round(xc + radiusr * Math.Cos(0.0174532925 * i));
            pXY.y = (int)Math.Round(yc + radiusr * Math.Sin(0.0174532925 * i));
            var pPoints = dbPoints.Create(lVals.lPoints);
            pPoints.xy.x = (int)pXY.x;
            pPoints.xy.y = (int)pXY.y;
            pPoints.angle = i;
            if (i == idoit)
                pPoints.xyType = 1;
            else
                pPoints.xyType = 2;
            it++;
            if (Math.Abs(i - idoit) == 90) pPoints.xyType = 3;
            if (i == ict) pPoints.xyType = 1;
        }

        return lVals;
    }

    /// <summary>
    /// Passes the bBox of each accepted pin to Extract.orBoundBox, starting from a fresh Pair. A
    /// pin is left out when its cell is a view of viewType 15 or 16. Pins with no cell are kept.
    /// </summary>
    public static Pair rtnBoundingBoxPads(dbView pView)
    {
        var bx = new Pair();
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            var accept = true;
            if (pPin.pCell != null)
            {
                var pDBView = (dbView)pPin.pCell;
                if (pDBView.viewType == 15)
                    accept = false;
                if (pDBView.viewType == 16)
                    accept = false;
            }

            if (accept)
            {
                Extract.orBoundBox(bx, pPin.bBox);
            }
        }

        return bx;
    }

    /// <summary>
    /// Only pins with rotation 0 take part. The first such pin seeds bx with a copy of its bBox, so
    /// the result is built from those pins alone before Extract.orBoundBox merges them. With no
    /// matching pin the fresh Pair is returned.
    /// </summary>
    public static Pair rtnBoundingBoxPadsLeft(dbView pView)
    {
        var first = false;
        var bx = new Pair();
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            if (pPin.rotation == 0)
            {
                if (!first)
                {
                    bx.xy1.x = pPin.bBox.xy1.x;
                    bx.xy1.y = pPin.bBox.xy1.y;
                    bx.xy2.x = pPin.bBox.xy2.x;
                    bx.xy2.y = pPin.bBox.xy2.y;
                    first = true;
                }

                Extract.orBoundBox(bx, pPin.bBox);
            }
        }

        return bx;
    }

    /// <summary>
    /// Uses the same seed-then-merge scheme as rtnBoundingBoxPadsLeft, for pins with rotation 1.
    /// </summary>
    public static Pair rtnBoundingBoxPadsBottom(dbView pView)
    {
        var first = false;
        var bx = new Pair();
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            if (pPin.rotation == 1)
            {
                if (!first)
                {
                    bx.xy1.x = pPin.bBox.xy1.x;
                    bx.xy1.y = pPin.bBox.xy1.y;
                    bx.xy2.x = pPin.bBox.xy2.x;
                    bx.xy2.y = pPin.bBox.xy2.y;
                    first = true;
                }

                Extract.orBoundBox(bx, pPin.bBox);
            }
        }

        return bx;
    }

    /// <summary>
    /// Uses the same seed-then-merge scheme, for pins with rotation 2.
    /// </summary>
    public static Pair rtnBoundingBoxPadsRight(dbView pView)
    {
        var first = false;
        var bx = new Pair();
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            if (pPin.rotation == 2)
            {
                if (!first)
                {
                    bx.xy1.x = pPin.bBox.xy1.x;
                    bx.xy1.y = pPin.bBox.xy1.y;
                    bx.xy2.x = pPin.bBox.xy2.x;
                    bx.xy2.y = pPin.bBox.xy2.y;
                    first = true;
                }

                Extract.orBoundBox(bx, pPin.bBox);
            }
        }

        return bx;
    }

    /// <summary>
    /// Uses the same seed-then-merge scheme, for pins with rotation 3.
    /// </summary>
    public static Pair rtnBoundingBoxPadsTop(dbView pView)
    {
        var first = false;
        var bx = new Pair();
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            if (pPin.rotation == 3)
            {
                if (!first)
                {
                    bx.xy1.x = pPin.bBox.xy1.x;
                    bx.xy1.y = pPin.bBox.xy1.y;
                    bx.xy2.x = pPin.bBox.xy2.x;
                    bx.xy2.y = pPin.bBox.xy2.y;
                    first = true;
                }

                Extract.orBoundBox(bx, pPin.bBox);
            }
        }

        return bx;
    }

    /// <summary>
    /// Passes every pin's cBox, not bBox, to Extract.orBoundBox, with no cell-type filter and no
    /// seeding.
    /// </summary>
    public static Pair rtnBoundingBoxPins(dbView pView)
    {
        var bx = new Pair();
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            Extract.orBoundBox(bx, pPin.cBox);
        }

        return bx;
    }

    /// <summary>
    /// Bounds the pin origins, leaving out pins whose cell is a type-15 or type-16 view. The first
    /// accepted pin seeds the box. With no accepted pin it returns a new Pair.
    /// </summary>
    public static Pair rtnBoundingBoxPinsOrigin(dbView pView)
    {
        var bx = new Pair();
        var seeded = false;
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            var accept = true;
            if (pPin.pCell != null)
            {
                var pDBView = (dbView)pPin.pCell;
                if (pDBView.viewType == 15)
                    accept = false;
                if (pDBView.viewType == 16)
                    accept = false;
            }

            // Seeding makes the first accepted origin both corners, so the min and max checks
            // below depend only on accepted origins.
            if (accept && !seeded)
            {
                bx.xy1.x = pPin.origin.x;
                bx.xy2.x = pPin.origin.x;
                bx.xy1.y = pPin.origin.y;
                bx.xy2.y = pPin.origin.y;
                seeded = true;
            }
            if (accept)
            {
                if (pPin.origin.x < bx.xy1.x) bx.xy1.x = pPin.origin.x;
                if (pPin.origin.x > bx.xy2.x) bx.xy2.x = pPin.origin.x;
                if (pPin.origin.y < bx.xy1.y) bx.xy1.y = pPin.origin.y;
                if (pPin.origin.y > bx.xy2.y) bx.xy2.y = pPin.origin.y;
            }
        }

        return bx;
    }

    /// <summary>
    /// Copies allSide, then moves each edge inward by the matching side box's size: xy1.x by
    /// lSide's width, xy1.y by bSide's height, xy2.x by rSide's width and xy2.y by tSide's height.
    /// Example: (0,0)-(100,80) with widths 10 and heights 5 gives (10,5)-(90,75).
    /// </summary>
    public static Pair rtnInnerBoundingBox(Pair allSide, Pair lSide, Pair bSide, Pair rSide, Pair tSide)
    {
        var bx = new Pair();
        bx.xy1.x = allSide.xy1.x;
        bx.xy1.y = allSide.xy1.y;
        bx.xy2.x = allSide.xy2.x;
        bx.xy2.y = allSide.xy2.y;
        var dx = DX(lSide);
        bx.xy1.x = bx.xy1.x + dx;
        var dy = DY(bSide);
        bx.xy1.y = bx.xy1.y + dy;
        dx = DX(rSide);
        bx.xy2.x = bx.xy2.x - dx;
        dy = DY(tSide);
        bx.xy2.y = bx.xy2.y - dy;
        return bx;
    }

    /// <summary>
    /// Works like rtnInnerBoundingBox but moves each edge by half the side size, truncated. The
    /// same example gives (5,2)-(95,78).
    /// </summary>
    public static Pair rtnInnerCenterBoundingBox(Pair allSide, Pair lSide, Pair bSide, Pair rSide, Pair tSide)
    {
        var bx = new Pair();
        bx.xy1.x = allSide.xy1.x;
        bx.xy1.y = allSide.xy1.y;
        bx.xy2.x = allSide.xy2.x;
        bx.xy2.y = allSide.xy2.y;
        var dx = DX(lSide);
        bx.xy1.x = bx.xy1.x + dx / 2;
        var dy = DY(bSide);
        bx.xy1.y = bx.xy1.y + dy / 2;
        dx = DX(rSide);
        bx.xy2.x = bx.xy2.x - dx / 2;
        dy = DY(tSide);
        bx.xy2.y = bx.xy2.y - dy / 2;
        return bx;
    }

    /// <summary>
    /// Starts at index start and, unlike the one-argument overload, skips no pins by cell type. A
    /// start at or past the end returns the fresh Pair.
    /// </summary>
    public static Pair rtnBoundingBoxPads(dbView pView, int start)
    {
        var bx = new Pair();
        for (var i = start; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            Extract.orBoundBox(bx, pPin.bBox);
        }

        return bx;
    }

    /// <summary>
    /// Merges cBox from index start onward with no filter.
    /// </summary>
    public static Pair rtnBoundingBoxPins(dbView pView, int start)
    {
        var bx = new Pair();
        for (var i = start; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            Extract.orBoundBox(bx, pPin.cBox);
        }

        return bx;
    }

    /// <summary>
    /// Has no seeding step, so bx is only widened from the values new Pair() gives it. Its starting
    /// corners always stay inside the result, unlike the one-argument overload.
    /// </summary>
    public static Pair rtnBoundingBoxPinsOrigin(dbView pView, int start)
    {
        var bx = new Pair();
        for (var i = start; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            if (pPin.origin.x < bx.xy1.x) bx.xy1.x = pPin.origin.x;
            if (pPin.origin.x > bx.xy2.x) bx.xy2.x = pPin.origin.x;
            if (pPin.origin.y < bx.xy1.y) bx.xy1.y = pPin.origin.y;
            if (pPin.origin.y > bx.xy2.y) bx.xy2.y = pPin.origin.y;
        }

        return bx;
    }

    /// <summary>
    /// Calls Boundary.boundPort for each pin in list order, passing the owning view.
    /// </summary>
    public static void boundAllPins(dbView pView)
    {
        for (var i = 0; i < pView.lPin.Count; i++)
        {
            var pPin = (dbPin)pView.lPin[i];
            Boundary.boundPort(pPin, pView);
        }
    }

    /// <summary>
    /// With init true the box collapses onto the point. Otherwise the box is widened. Example:
    /// (0,0)-(5,5) with (7,-2) becomes (0,-2)-(7,5).
    /// </summary>
    public static void boundSelectedPoint(Pair box, int x, int y, bool init)
    {
        if (init)
        {
            box.xy1.x = x;
            box.xy2.x = x;
            box.xy1.y = y;
            box.xy2.y = y;
        }
        else
        {
            if (x < box.xy1.x) box.xy1.x = x;
            if (y < box.xy1.y) box.xy1.y = y;
            if (x > box.xy2.x) box.xy2.x = x;
            if (y > box.xy2.y) box.xy2.y = y;
        }
    }

    /// <summary>
    /// Bounds only points whose mask is 1. The first such point overwrites the box whatever it
    /// held. It returns false and leaves the box untouched when no point is selected.
    /// </summary>
    public static bool boundSelectedPoints(Pair box, dbPolygon pPolygon)
    {
        var init = false;
        for (var i = 0; i < pPolygon.lPoints.Count; i++)
        {
            var pPoints = (dbPoints)pPolygon.lPoints[i];
            if (pPoints.mask != 1) continue;
            if (!init)
            {
                init = true;
                box.xy1.x = pPoints.xy.x;
                box.xy2.x = pPoints.xy.x;
                box.xy1.y = pPoints.xy.y;
                box.xy2.y = pPoints.xy.y;
            }
            else
            {
                if (pPoints.xy.x < box.xy1.x) box.xy1.x = pPoints.xy.x;
                if (pPoints.xy.y < box.xy1.y) box.xy1.y = pPoints.xy.y;
                if (pPoints.xy.x > box.xy2.x) box.xy2.x = pPoints.xy.x;
                if (pPoints.xy.y > box.xy2.y) box.xy2.y = pPoints.xy.y;
            }
        }

        return init;
    }

    /// <summary>
    /// Bounds the selected path points, then the selected cline endpoints, with one init flag
    /// shared by both lists. The first selected item replaces the box only when all four box values
    /// are 0. Otherwise it is merged in, so one box can gather selections over several paths.
    /// </summary>
    public static bool boundSelectedPoints(Pair box, dbPath pPath)
    {
        var init = false;
        for (var i = 0; i < pPath.lPoints.Count; i++)
        {
            var pPoints = (dbPoints)pPath.lPoints[i];
            if (pPoints.mask != 1) continue;
            if (!init)
            {
                init = true;
                // An all-zero box counts as empty here and is replaced rather than merged.
                if (box.xy1.x == 0 && box.xy1.y == 0 && box.xy2.x == 0 && box.xy2.y == 0)
                {
                    box.xy1.x = pPoints.xy.x;
                    box.xy2.x = pPoints.xy.x;
                    box.xy1.y = pPoints.xy.y;
                    box.xy2.y = pPoints.xy.y;
                }
                else
                {
                    boundSelectedPoint(box, pPoints.xy.x, pPoints.xy.y, false);
                }
            }
            else
            {
                if (pPoints.xy.x < box.xy1.x) box.xy1.x = pPoints.xy.x;
                if (pPoints.xy.y < box.xy1.y) box.xy1.y = pPoints.xy.y;
                if (pPoints.xy.x > box.xy2.x) box.xy2.x = pPoints.xy.x;
                if (pPoints.xy.y > box.xy2.y) box.xy2.y = pPoints.xy.y;
            }
        }

        for (var i = 0; i < pPath.lCline.Count; i++)
        {
            var pCline = (dbCline)pPath.lCline[i];
            // Cline mask 1 selects the xy1 endpoint and mask 2 selects xy2. Since mask holds one
            // value, at most one endpoint of a cline is added.
            if (pCline.mask == 1)
            {
                if (!init)
                {
                    init = true;
                    if (box.xy1.x == 0 && box.xy1.y == 0 && box.xy2.x == 0 && box.xy2.y == 0)
                    {
                        box.xy1.x = pCline.xy1.x;
                        box.xy2.x = pCline.xy1.x;
                        box.xy1.y = pCline.xy1.y;
                        box.xy2.y = pCline.xy1.y;
                    }
                    else
                    {
                        boundSelectedPoint(box, pCline.xy1.x, pCline.xy1.y, false);
                    }
                }
                else
                {
                    if (pCline.xy1.x < box.xy1.x) box.xy1.x = pCline.xy1.x;
                    if (pCline.xy1.y < box.xy1.y) box.xy1.y = pCline.xy1.y;
                    if (pCline.xy1.x > box.xy2.x) box.xy2.x = pCline.xy1.x;
                    if (pCline.xy1.y > box.xy2.y) box.xy2.y = pCline.xy1.y;
                }
            }

            if (pCline.mask != 2) continue;
            if (!init)
            {
                init = true;
                if (box.xy1.x == 0 && box.xy1.y == 0 && box.xy2.x == 0 && box.xy2.y == 0)
                {
                    box.xy1.x = pCline.xy2.x;
                    box.xy2.x = pCline.xy2.x;
                    box.xy1.y = pCline.xy2.y;
                    box.xy2.y = pCline.xy2.y;
                }
                else
                {
                    boundSelectedPoint(box, pCline.xy2.x, pCline.xy2.y, false);
                }
            }
            else
            {
                if (pCline.xy2.x < box.xy1.x) box.xy1.x = pCline.xy2.x;
                if (pCline.xy2.y < box.xy1.y) box.xy1.y = pCline.xy2.y;
                if (pCline.xy2.x > box.xy2.x) box.xy2.x = pCline.xy2.x;
                if (pCline.xy2.y > box.xy2.y) box.xy2.y = pCline.xy2.y;
            }
        }

        return init;
    }

    /// <summary>
    /// Returns the viewType of the pin's cell view, or 0 when the pin has no cell. This is the same
    /// pad type the pin counters derive inline.
    /// </summary>
    public static int getPadType(dbPin pPin)
    {
        var pView = (dbView)pPin.pCell;
        if (pView == null) return (0);
        var cellType = pView.viewType;
        return (cellType);
    }
}
