/*
 * Keeps named entries, each with mask, color and length integers and lists of segments, polygons,
 * arcs and labels, in a caller list keyed by name. Find scans from the end for the latest match.
 * Create reuses it, CreateAny always appends, and CreateNew deletes the latest match and appends a
 * fresh entry.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbWireLayer
{
    public string name;
    public int mask;
    public int color;
    public int length;

    public  ArrayList lWireSegment = new ArrayList();
    public  ArrayList lPolygon = new ArrayList();
    public  ArrayList lArc = new ArrayList();
    public  ArrayList lLabel = new ArrayList();

    public void Attach(ArrayList lWireLayer)
    {
        lWireLayer.Add(this);
        return;
    }

    /// <summary>
    /// dbWireLayer holds a found entry and dbWireLayer1 a new one. On a hit, the found entry comes
    /// back unchanged and nothing is appended.
    /// </summary>
    public static dbWireLayer Create(ArrayList lWireLayer, string name)
    {

        dbWireLayer dbWireLayer1;

        dbWireLayer dbWireLayer = Find(name,lWireLayer);
        if(dbWireLayer != null)    /* do not duplicate          */
            return dbWireLayer;         /* if entity exists         */

        dbWireLayer1 = new dbWireLayer();
        dbWireLayer1.name = "";
        dbWireLayer1.name = name;
        lWireLayer.Add(dbWireLayer1);
        return dbWireLayer1;
    }

    public static dbWireLayer CreateAny(ArrayList lWireLayer, string name)
    {
        dbWireLayer a = new dbWireLayer();
        a.name = "";
        a.name = name;
        lWireLayer.Add(a);
        return a;
    }

    /// <summary>
    /// The deleted entry's segments, polygons, arcs and labels go with it, and the new entry starts
    /// with four empty lists and zero integers.
    /// </summary>
    public static dbWireLayer CreateNew(ArrayList lWireLayer, string name)
    {
        dbWireLayer dbWireLayer;

        dbWireLayer = Find(name,lWireLayer);
        if(dbWireLayer != null)    /* delete existing          */
            dbWireLayer.Delete(lWireLayer); /* entity in list           */

        dbWireLayer a = new dbWireLayer();
        a.name = "";
        a.name = name;
        lWireLayer.Add(a);
        return a;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbWireLayer item = (dbWireLayer)from[i];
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
            dbWireLayer item = (dbWireLayer)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// Returns null when no entry matches, including on an empty list, and Create and CreateNew
    /// take null to mean the name is absent.
    /// </summary>
    public static dbWireLayer Find(string name,ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbWireLayer item = (dbWireLayer)from[i];
            if(item.name == name)
            {
                return item;
            }
        }
        return null;
    }
}
