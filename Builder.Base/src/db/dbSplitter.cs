/*
 * Holds an origin Point, a rotation and a label string as a list entry. Create appends one at (0,
 * 0) with rotation 0 and an empty label, and Attach appends an existing object. Move and Delete
 * scan the list from the end and act on this exact object.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbSplitter
{
    public Point origin = new Point();
    public int rotation;
    public string label;


    public void Attach(ArrayList lSplitter)
    {
        lSplitter.Add(this);
        return;
    }

    public static dbSplitter Create(ArrayList lSplitter)
    {
        dbSplitter dbSplitter;
        dbSplitter = new dbSplitter();
        dbSplitter.origin.x = 0;
        dbSplitter.origin.y = 0;
        dbSplitter.rotation = 0;
        dbSplitter.label = "";
        lSplitter.Add(dbSplitter);
        return dbSplitter;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbSplitter item = (dbSplitter)from[i];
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
    /// Does nothing when the object is not in the list, and no error is raised.
    /// </summary>
    public void Delete(ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbSplitter item = (dbSplitter)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
