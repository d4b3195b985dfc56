/*
 * Holds a string value, an integer offset and a nested lValue list as one entry of a caller list.
 * Create appends an entry with an empty string and offset 0, and Move and Delete match by
 * reference.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbValue
{
    public string value;
    public int offset;
    public ArrayList lValue = new ArrayList();

    /// <summary>
    /// The parameter hides the lValue field, so this adds to the list passed in and never to this
    /// entry's own lValue.
    /// </summary>
    public void Attach(ArrayList lValue)
    {
        lValue.Add(this);
        return;
    }

    public static dbValue Create(ArrayList lValue)
    {
        dbValue dbValue;

        dbValue = new dbValue();
        dbValue.value = "";
        dbValue.offset = 0;
        lValue.Add(dbValue);
        return dbValue;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbValue item = (dbValue)from[i];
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
            dbValue item = (dbValue)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
