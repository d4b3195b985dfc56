/*
 * Keeps named entries, each carrying eleven child ArrayLists, in a caller-owned list where the
 * name is the lookup key. Find returns the latest entry with a name. Create reuses that entry,
 * CreateAny appends even when the name repeats, and CreateNew removes the latest match before
 * appending a fresh one.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbList
{
    public string name;
    public ArrayList lAttribute = new ArrayList();
    public ArrayList lProperty = new ArrayList();
    public ArrayList lValue = new ArrayList();
    public ArrayList lInteger = new ArrayList();
    public ArrayList lPoints = new ArrayList();
    public ArrayList lName = new ArrayList();
    public ArrayList lKey = new ArrayList();
    public ArrayList lPointer = new ArrayList();
    public ArrayList lSet = new ArrayList();
    public ArrayList lValues = new ArrayList();
    public ArrayList lPin = new ArrayList();

    public void Attach(ArrayList lList)
    {
        lList.Add(this);
        return;
    }

    /// <summary>
    /// When the name is already present, the existing entry comes back untouched, child lists
    /// included, so repeated calls with one name yield one object.
    /// </summary>
    public static dbList Create(ArrayList lList, string name)
    {
        dbList dbList;

        dbList = Find(name,lList);
        if(dbList != null)    /* do not duplicate          */
            return dbList;         /* if entity exists         */

        dbList = new dbList();
        dbList.name = "";
        dbList.name = name;
        lList.Add(dbList);
        return dbList;
    }

    /// <summary>
    /// Skips Find, so two calls with "a" leave two entries named "a", and Find and Create then see
    /// only the later one.
    /// </summary>
    public static dbList CreateAny(ArrayList lList, string name)
    {
        dbList a = new dbList();
        a.name = "";
        a.name = name;
        lList.Add(a);
        return a;
    }

    /// <summary>
    /// Only the entry that Find returns is removed, so earlier duplicates made by CreateAny stay.
    /// Example: [A "x", B "y", C "x"] becomes [A, B, D], with D the new "x".
    /// </summary>
    public static dbList CreateNew(ArrayList lList, string name)
    {
        dbList dbList;

        dbList = Find(name,lList);
        if(dbList != null)    /* delete existing          */
            dbList.Delete(lList);   /* entity in list           */

        dbList = new dbList();
        dbList.name = "";
        dbList.name = name;
        lList.Add(dbList);
        return dbList;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbList item = (dbList)from[i];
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
            dbList item = (dbList)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// Scans backward, so the most recently appended match wins. The comparison is ordinal and
    /// case-sensitive, and a null name matches entries whose name is null.
    /// </summary>
    public static dbList Find(string name,ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbList item = (dbList)from[i];
            if(item.name == name)
            {
                return item;
            }
        }
        return null;
    }
}
