/*
 * Groups dbRectangle entries in lRectangle so a whole group can be one element of an outer list.
 * Create appends a group at the end. CreateFirst puts it at index 0 and shifts every existing
 * group up by one. Move and Delete find the group by reference.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbRectangles
{
    public ArrayList lRectangle = new ArrayList();

    public void Attach(ArrayList lRectangles)
    {
        lRectangles.Add(this);
        return;
    }

    public static dbRectangles Create(ArrayList lRectangles)
    {
        dbRectangles dbRectangles;

        dbRectangles = new dbRectangles();
        lRectangles.Add(dbRectangles);
        return dbRectangles;
    }

    public static dbRectangles CreateFirst(ArrayList lRectangles)
    {
        dbRectangles dbRectangles;

        dbRectangles = new dbRectangles();
        lRectangles.Insert(0, dbRectangles);
        return dbRectangles;
    }

    /// <summary>
    /// When it finds the group, this appends it to the end of to, so a group placed first with
    /// CreateFirst does not keep that position after a move.
    /// </summary>
    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbRectangles item = (dbRectangles)from[i];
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
            dbRectangles item = (dbRectangles)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
