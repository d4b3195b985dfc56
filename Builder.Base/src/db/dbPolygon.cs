/*
 * Describes a shape by a mask, a bounding box, drawing integers, shape, corner-radius and chamfer
 * settings and four more integers, along with four child lists of points, rectangles, nested
 * polygons and arcs. Create appends a zeroed entry to a caller list. Copy builds a detached
 * duplicate and recurses into nested polygons. Move and Delete take the object out of a list by
 * reference.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbPolygon
{
    public int mask;
    public Pair bBox = new Pair();
    public int color;
    public int fill;
    public int pattern;
    public int width;
    public int shape;
    public int cornerRadius;
    public int chamfer;
    public int lr;
    public int ll;
    public int ur;
    public int ul;
    public  ArrayList lPoints = new ArrayList();
    public  ArrayList lRectangle = new ArrayList();
    public ArrayList lPolygon = new ArrayList();
    public ArrayList lArc = new ArrayList();
    public object pId;

    /// <summary>
    /// The parameter shares its name with the lPolygon field, so this appends to the list passed
    /// in, not to this polygon's own nested list.
    /// </summary>
    public void Attach(ArrayList lPolygon)
    {
        lPolygon.Add(this);
        return;
    }

    public static dbPolygon Create(ArrayList lPolygon)
    {
        dbPolygon dbPolygon;

        dbPolygon = new dbPolygon();
        dbPolygon.mask = 0;
        dbPolygon.bBox.xy1.x = 0;
        dbPolygon.bBox.xy1.y = 0;
        dbPolygon.bBox.xy2.x = 0;
        dbPolygon.bBox.xy2.y = 0;
        dbPolygon.color = 0;
        dbPolygon.fill = 0;
        dbPolygon.pattern = 0;
        dbPolygon.width = 0;
        dbPolygon.shape = 0;
        dbPolygon.cornerRadius = 0;
        dbPolygon.chamfer = 0;
        dbPolygon.lr = 0;
        dbPolygon.ll = 0;
        dbPolygon.ur = 0;
        dbPolygon.ul = 0;
        lPolygon.Add(dbPolygon);
        return dbPolygon;
    }

    /// <summary>
    /// The copy is in no list and its pId stays null. Points, rectangles and nested polygons are
    /// rebuilt through dbPoints.Copy, dbRectangle.Copy and this method, so none of those objects is
    /// shared with the source, and each arc goes through dbArc.Copy.
    /// </summary>
    public static dbPolygon Copy(dbPolygon fromPoly)
    {
        dbPolygon a = new dbPolygon();
        a.mask = fromPoly.mask;
        a.bBox.xy1.x = fromPoly.bBox.xy1.x;
        a.bBox.xy1.y = fromPoly.bBox.xy1.y;
        a.bBox.xy2.x = fromPoly.bBox.xy2.x;
        a.bBox.xy2.y = fromPoly.bBox.xy2.y;
        a.color = fromPoly.color;
        a.fill = fromPoly.fill;
        a.pattern = fromPoly.pattern;
        a.width = fromPoly.width;
        a.shape = fromPoly.shape;
        a.cornerRadius = fromPoly.cornerRadius;
        a.chamfer = fromPoly.chamfer;
        a.lr = fromPoly.lr;
        a.ll = fromPoly.ll;
        a.ur = fromPoly.ur;
        a.ul = fromPoly.ul;
        for (int i = 0; i < fromPoly.lPoints.Count; i++)
        {
            dbPoints dbPoints = (dbPoints)fromPoly.lPoints[i];
            a.lPoints.Add(dbPoints.Copy(dbPoints));
        }
        for (int i = 0; i < fromPoly.lRectangle.Count; i++)
        {
            // The local shares the class's name, and the call resolves to the static
            // dbRectangle.Copy.
            dbRectangle dbRectangle = (dbRectangle)fromPoly.lRectangle[i];
            a.lRectangle.Add(dbRectangle.Copy(dbRectangle));
        }
        // A polygon nested two levels deep is reached by two further calls to Copy, so the depth
        // of recursion follows the depth of nesting.
        for (int i = 0; i < fromPoly.lPolygon.Count; i++)
        {
            dbPolygon dbPolygon = (dbPolygon)fromPoly.lPolygon[i];
            a.lPolygon.Add(Copy(dbPolygon));
        }
        for (int i = 0; i < fromPoly.lArc.Count; i++)
        {
            dbArc dbArc = (dbArc)fromPoly.lArc[i];
            a.lArc.Add(dbArc.Copy(dbArc));
        }
        return a;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbPolygon item = (dbPolygon)from[i];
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
            dbPolygon item = (dbPolygon)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
