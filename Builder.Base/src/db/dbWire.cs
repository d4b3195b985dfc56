/*
 * Holds a named wire: name, alias and bus names, integers for mask, type, register, bit number,
 * width, msb and lsb, a bounding box, a color, an untyped pAltWire and nine child lists. Entries
 * live in a caller list keyed by name. Find returns the latest match. Create reuses it, CreateAny
 * always appends, and CreateNew removes the latest match before appending a fresh wire.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbWire
{
    public string name;
    public string aliasName;
    public string busName;
    public int mask;
    public int wireType;
    public int wireReg;
    public int bitNumber;
    public int width;
    public int msb;
    public int lsb;

    public Pair bBox = new Pair();
    public ArrayList lWire = new ArrayList();
    public ArrayList lNode = new ArrayList();
    public ArrayList lWireLayer = new ArrayList();
    public ArrayList lWireSegment = new ArrayList();
    public ArrayList lSplitter = new ArrayList();
    public ArrayList lAttribute = new ArrayList();
    public ArrayList lProperty = new ArrayList();
    public ArrayList lLabel = new ArrayList();
    public ArrayList lVia = new ArrayList();
    public object pAltWire;
    public int color;

    /// <summary>
    /// The parameter hides the lWire field, so this appends to the list passed in, not to this
    /// wire's own lWire.
    /// </summary>
    public void Attach(ArrayList lWire)
    {
        lWire.Add(this);
        return;
    }

    /// <summary>
    /// An existing wire comes back as it is, with its child lists, bounding box and alias intact. A
    /// new one gets empty names, a zero bounding box and a null pAltWire, and its integer fields
    /// keep their default of 0.
    /// </summary>
    public static dbWire Create(ArrayList lWire, string name)
    {
        dbWire dbWire;

        dbWire = Find(name,lWire);
        if(dbWire != null)    /* do not duplicate          */
            return dbWire;         /* if entity exists         */

        dbWire = new dbWire();
        dbWire.name = "";
        dbWire.aliasName = "";
        dbWire.busName = "";
        dbWire.bBox.xy1.x = 0;
        dbWire.bBox.xy1.y = 0;
        dbWire.bBox.xy2.x = 0;
        dbWire.bBox.xy2.y = 0;
        dbWire.pAltWire = null;
        dbWire.name = name;
        lWire.Add(dbWire);
        return dbWire;
    }

    public static dbWire CreateAny(ArrayList lWire, string name)
    {
        dbWire a= new dbWire();
        a.name = "";
        a.aliasName = "";
        a.busName = "";
        a.bBox.xy1.x = 0;
        a.bBox.xy1.y = 0;
        a.bBox.xy2.x = 0;
        a.bBox.xy2.y = 0;
        a.name = name;
        lWire.Add(a);
        return a;
    }

    /// <summary>
    /// Example: with [W1 "a", W2 "a"] made by CreateAny, CreateNew("a") removes only W2 and gives
    /// [W1, W3], and Find("a") then returns W3.
    /// </summary>
    public static dbWire CreateNew(ArrayList lWire, string name)
    {
        dbWire dbWire;

        dbWire = Find(name,lWire);
        if(dbWire != null)    /* delete existing          */
            dbWire.Delete(lWire);   /* entity in list           */

        dbWire = new dbWire();
        dbWire.name = "";
        dbWire.aliasName = "";
        dbWire.busName = "";
        dbWire.bBox.xy1.x = 0;
        dbWire.bBox.xy1.y = 0;
        dbWire.bBox.xy2.x = 0;
        dbWire.bBox.xy2.y = 0;
        dbWire.name = name;
        lWire.Add(dbWire);
        return dbWire;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbWire item = (dbWire)from[i];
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
            dbWire item = (dbWire)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// Matching is ordinal and case-sensitive, and null is returned on an empty list or when no
    /// name matches.
    /// </summary>
    public static dbWire Find(string name,ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbWire item = (dbWire)from[i];
            if(item.name == name)
            {
                return item;
            }
        }
        return null;
    }
}
