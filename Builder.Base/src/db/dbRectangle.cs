/*
 * Holds a rectangle as a bounding box Pair, mask, color, fill, pattern and width integers and an
 * untyped pId. dbPolygon keeps these in lRectangle and duplicates them through Copy. Create
 * appends a zeroed entry to a list, and Move and Delete remove it by reference.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbRectangle
{
    public int mask;
    public Pair bBox = new Pair();
    public int color;
    public int fill;
    public int pattern;
    public int width;
    public object pId;

    public void Attach(ArrayList lRectangle)
    {
        lRectangle.Add(this);
        return;
    }

    public static dbRectangle Create(ArrayList lRectangle)
    {
        dbRectangle dbRectangle;

        dbRectangle = new dbRectangle();
        dbRectangle.mask = 0;
        dbRectangle.bBox.xy1.x = 0;
        dbRectangle.bBox.xy1.y = 0;
        dbRectangle.bBox.xy2.x = 0;
        dbRectangle.bBox.xy2.y = 0;
        dbRectangle.color = 0;
        dbRectangle.fill = 0;
        dbRectangle.pattern = 0;
        dbRectangle.width = 0;
        lRectangle.Add(dbRectangle);
        return dbRectangle;
    }

    /// <summary>
    /// Returns a detached copy that is in no list. Coordinates are copied one at a time into the
    /// new object's own bBox, made by its field initializer, so the copy never shares the source's
    /// Pair object. pId is not copied and stays null.
    /// </summary>
    public static dbRectangle Copy(dbRectangle fromRect)
    {
        dbRectangle a = new dbRectangle();
        a.mask = fromRect.mask;
        a.bBox.xy1.x = fromRect.bBox.xy1.x;
        a.bBox.xy1.y = fromRect.bBox.xy1.y;
        a.bBox.xy2.x = fromRect.bBox.xy2.x;
        a.bBox.xy2.y = fromRect.bBox.xy2.y;
        a.color = fromRect.color;
        a.fill = fromRect.fill;
        a.pattern = fromRect.pattern;
        a.width = fromRect.width;
        return a;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbRectangle item = (dbRectangle)from[i];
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
            dbRectangle item = (dbRectangle)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
