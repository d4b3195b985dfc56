/*
 * Holds a part name, a mask, an origin Point, a rotation and an untyped pView as a list entry.
 * Create appends one at (0, 0) with an empty part name, a zero mask and rotation, and pView left
 * null. Move and Delete locate it by reference.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbVia
{
    public string partName;
    public int mask;
    public Point origin = new Point();
    public object pView;
    public int rotation;

    public void Attach(ArrayList lVia)
    {
        lVia.Add(this);
        return;
    }

    public static dbVia Create(ArrayList lVia)
    {
        dbVia dbVia;
        dbVia = new dbVia();
        dbVia.partName = "";
        dbVia.mask = 0;
        dbVia.origin.x = 0;
        dbVia.origin.y = 0;
        dbVia.rotation = 0;
        lVia.Add(dbVia);
        return dbVia;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbVia item = (dbVia)from[i];
            if(this == item)
            {
                from.Remove(item);
                to.Add(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// A via that is not in from leaves the list unchanged, and no error is raised.
    /// </summary>
    public void Delete(ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbVia item = (dbVia)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
