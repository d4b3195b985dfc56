/*
 * Keeps named entries, each owning a nested lUniqueValue ArrayList, in a caller list keyed by
 * name. Find returns the latest entry with a given name. Create reuses it, CreateAny appends
 * regardless, and CreateNew removes the latest match before appending a fresh, empty entry.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbUniqueValue
{
    public string name;
    public ArrayList lUniqueValue = new ArrayList();

    /// <summary>
    /// The parameter hides the field of the same name, so this appends to the caller's list, not to
    /// this entry's own lUniqueValue.
    /// </summary>
    public void Attach(ArrayList lUniqueValue)
    {
        lUniqueValue.Add(this);
        return;
    }

    /// <summary>
    /// Names stay unique only while every insertion goes through Create or CreateNew, because
    /// CreateAny or Attach can add a second entry with the same name.
    /// </summary>
    public static dbUniqueValue Create(ArrayList lUniqueValue, string name)
    {
        dbUniqueValue dbUniqueValue;

        dbUniqueValue = Find(name,lUniqueValue);
        if(dbUniqueValue != null)    /* do not duplicate          */
            return dbUniqueValue;         /* if entity exists         */

        dbUniqueValue = new dbUniqueValue();
        dbUniqueValue.name = "";
        dbUniqueValue.name = name;
        lUniqueValue.Add(dbUniqueValue);
        return dbUniqueValue;
    }

    public static dbUniqueValue CreateAny(ArrayList lUniqueValue, string name)
    {
        dbUniqueValue a = new dbUniqueValue();
        a.name = "";
        a.name = name;
        lUniqueValue.Add(a);
        return a;
    }

    /// <summary>
    /// The removed entry's nested list goes with it, and the replacement starts with an empty
    /// lUniqueValue.
    /// </summary>
    public static dbUniqueValue CreateNew(ArrayList lUniqueValue, string name)
    {
        dbUniqueValue dbUniqueValue;

        dbUniqueValue = Find(name,lUniqueValue);
        if(dbUniqueValue != null)    /* delete existing          */
            dbUniqueValue.Delete(lUniqueValue); /* entity in list           */

        dbUniqueValue = new dbUniqueValue();
        dbUniqueValue.name = "";
        dbUniqueValue.name = name;
        lUniqueValue.Add(dbUniqueValue);
        return dbUniqueValue;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbUniqueValue item = (dbUniqueValue)from[i];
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
            dbUniqueValue item =(dbUniqueValue)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// Scans backward, so among duplicates the last appended wins, and it returns null when nothing
    /// matches.
    /// </summary>
    public static dbUniqueValue Find(string name,ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbUniqueValue item = (dbUniqueValue)from[i];
            if(item.name == name)
            {
                return item;
            }
        }
        return null;
    }
}
