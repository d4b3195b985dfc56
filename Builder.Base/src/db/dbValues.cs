/*
 * Wraps an lValue ArrayList so a whole collection of values can be one element of an outer list.
 * Create appends an empty wrapper. Move transfers the wrapper, with its lValue list, to another
 * list, and Delete drops it from the list it is in.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbValues
{
    public ArrayList lValue = new ArrayList();

    public void Attach(ArrayList lValues)
    {
        lValues.Add(this);
        return;
    }

    public static dbValues Create(ArrayList lValues)
    {
        dbValues dbValues;

        dbValues = new dbValues();
        lValues.Add(dbValues);
        return dbValues;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbValues item = (dbValues)from[i];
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
            dbValues item = (dbValues)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
