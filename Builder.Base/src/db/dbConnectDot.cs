/*
 * Holds a name, two points and several integer settings as one entry of an ArrayList that the
 * caller owns. Create builds an entry with every field zeroed or empty and appends it, and Attach
 * appends an existing one. Move and Delete find the object by reference and take it out of a list.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbConnectDot
{
    public string name;
    public int connectType;
    public int tapType;
    public int tapRotate;
    public Point origin = new Point();
    public Point labelOrigin = new Point();
    public int justify;
    public int rotation;
    public int height;
    public int visibility;

    /// <summary>
    /// Appends without checking, so attaching an object that is already in the list gives it a
    /// second entry.
    /// </summary>
    public void Attach(ArrayList lConnectDot)
    {
        lConnectDot.Add(this);
        return;
    }

    public static dbConnectDot Create(ArrayList lConnectDot)
    {
        dbConnectDot dbConnectDot;
        dbConnectDot = new dbConnectDot();
        dbConnectDot.name = "";
        dbConnectDot.connectType = 0;
        dbConnectDot.tapType = 0;
        dbConnectDot.tapRotate = 0;
        dbConnectDot.origin.x = 0;
        dbConnectDot.origin.y = 0;
        dbConnectDot.labelOrigin.x = 0;
        dbConnectDot.labelOrigin.y = 0;
        dbConnectDot.justify = 0;
        dbConnectDot.rotation = 0;
        dbConnectDot.height = 0;
        dbConnectDot.visibility = 0;
        lConnectDot.Add(dbConnectDot);
        return dbConnectDot;
    }

    /// <summary>
    /// Scans from the end and stops at the first reference match, and both lists stay unchanged if
    /// this object is not in from. Example: q.Move on from [p, q, r] leaves [p, r] and appends q to
    /// the end of to.
    /// </summary>
    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbConnectDot item = (dbConnectDot)from[i]; //casting the object and assigning it to the item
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
            dbConnectDot item = (dbConnectDot)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
