/*
 * Stores three integers as one list entry. Create appends an all-zero record to the given
 * ArrayList and Attach appends an existing one. Move and Delete search the list from its end and
 * act on the first element that is this same object.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbPlace
{
    public int symbol;
    public int location;
    public int side;

    public void Attach(ArrayList lPlace)
    {
        lPlace.Add(this);
        return;
    }

    public static dbPlace Create(ArrayList lPlace)
    {
        dbPlace dbPlace;
        dbPlace = new dbPlace();
        dbPlace.symbol = 0;
        dbPlace.location = 0;
        dbPlace.side = 0;
        lPlace.Add(dbPlace);
        return dbPlace;
    }

    /// <summary>
    /// If this object appears twice, the backward scan meets the later entry, but ArrayList.Remove
    /// drops the earliest one, since both are the same reference.
    /// </summary>
    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbPlace item = (dbPlace)from[i];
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
            dbPlace item = (dbPlace)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
