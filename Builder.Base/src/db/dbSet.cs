/*
 * Stores a name with a string value and an integer number as a named entry in a caller list,
 * looked up by name through Find. Create reuses the latest entry with the name, and CreateAny
 * appends regardless. CreateNew replaces the latest match with a fresh entry at the end.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbSet
{
    public string name;
    public string value;
    public int number;

    public void Attach(ArrayList lSet)
    {
        lSet.Add(this);
        return;
    }

    /// <summary>
    /// On a hit, the existing entry keeps its value and number and nothing is reset. A new entry
    /// starts with an empty value and number 0.
    /// </summary>
    public static dbSet Create(ArrayList lSet, string name)
    {
        dbSet dbSet;

        dbSet = Find(name,lSet);
        if(dbSet != null)    /* do not duplicate          */
            return dbSet;         /* if entity exists         */

        dbSet = new dbSet();
        dbSet.name = "";
        dbSet.value = "";
        dbSet.name = name;
        lSet.Add(dbSet);
        return dbSet;
    }

    public static dbSet CreateAny(ArrayList lSet, string name)
    {
        dbSet a = new dbSet();
        a.name = "";
        a.value = "";
        a.name = name;
        lSet.Add(a);
        return a;
    }

    /// <summary>
    /// The replaced entry's value is lost, and the new one goes to the end of the list instead of
    /// taking the old position.
    /// </summary>
    public static dbSet CreateNew(ArrayList lSet, string name)
    {
        dbSet dbSet;

        dbSet = Find(name,lSet);
        if(dbSet != null)    /* delete existing          */
            dbSet.Delete(lSet);   /* entity in list           */

        dbSet = new dbSet();
        dbSet.name = "";
        dbSet.value = "";
        dbSet.name = name;
        lSet.Add(dbSet);
        return dbSet;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbSet item = (dbSet)from[i];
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
            dbSet item = (dbSet)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// Returns the latest match, or null when the list is empty or has no entry with that name.
    /// </summary>
    public static dbSet Find(string name,ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbSet item = (dbSet)from[i];
            if(item.name == name)
            {
                return item;
            }
        }
        return null;
    }
}
