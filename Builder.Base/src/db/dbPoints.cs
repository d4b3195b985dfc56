/*
 * Holds one vertex: a Point xy with mask, xyType and angle integers. dbPath and dbPolygon keep
 * these in their lPoints lists and duplicate them through Copy.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbPoints
{
    public int mask;
    public int xyType;
    public int angle;
    public Point xy = new Point();

    public void Attach(ArrayList lPoints)
    {
        lPoints.Add(this);
        return;
    }

    /// <summary>
    /// Appends a vertex at (0, 0) with every other field 0; set xy afterwards.
    /// </summary>
    public static dbPoints Create(ArrayList lPoints)
    {
        dbPoints dbPoints;
        dbPoints = new dbPoints();
        dbPoints.mask = 0;
        dbPoints.xyType = 0;
        dbPoints.angle = 0;
        dbPoints.xy.x = 0;
        dbPoints.xy.y = 0;
        lPoints.Add(dbPoints);
        return dbPoints;
    }

    /// <summary>
    /// Returns a detached vertex that is in no list. The new object has its own xy from the field
    /// initializer, with x and y copied across, so later edits to one vertex's xy do not reach the
    /// other.
    /// </summary>
    public static dbPoints Copy(dbPoints fromPoints)
    {
        dbPoints a = new dbPoints();
        a.mask = fromPoints.mask;
        a.xyType = fromPoints.xyType;
        a.angle = fromPoints.angle;
        a.xy.x = fromPoints.xy.x;
        a.xy.y = fromPoints.xy.y;
        return a;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbPoints item = (dbPoints)from[i];
            if(this == item)
            {
                from.Remove(item);
                to.Add(item);
                break;
            }
        }
        return;
    }

    public void Delete(ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbPoints item = (dbPoints)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
