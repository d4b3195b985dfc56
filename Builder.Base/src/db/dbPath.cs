/*
 * Describes a shape as a mask, a layer, drawing integers, a bounding box held in a Pair and a list
 * of dbPoints, plus two further lists and an untyped pId. Create appends a zeroed entry to a
 * caller list. Copy builds a detached duplicate of the scalar fields and of each point. Move and
 * Delete take the object out of a list by reference.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbPath
{
    public int mask;
    public int layer;
    public int color;
    public int fill;
    public int pattern;
    public int width;
    public Pair bBox = new Pair();
    public  ArrayList lPoints = new ArrayList();
    public ArrayList lCline = new ArrayList();
    public ArrayList lLabel = new ArrayList();
    public object pId;

    public void Attach(ArrayList lPath)
    {
        lPath.Add(this);
        return;
    }

    public static dbPath Create(ArrayList lPath)
    {
        dbPath dbPath;

        dbPath = new dbPath();
        dbPath.mask = 0;
        dbPath.bBox.xy1.x = 0;
        dbPath.bBox.xy1.y = 0;
        dbPath.bBox.xy2.x = 0;
        dbPath.bBox.xy2.y = 0;
        dbPath.layer = 0;
        dbPath.color = 0;
        dbPath.fill = 0;
        dbPath.pattern = 0;
        dbPath.width = 0;
        lPath.Add(dbPath);
        return dbPath;
    }

    /// <summary>
    /// The result is in no list, so call Attach to place it. Each point goes through dbPoints.Copy,
    /// so editing a copied point leaves the source path unchanged. The copy's lCline and lLabel
    /// start empty and its pId stays null.
    /// </summary>
    public static dbPath Copy(dbPath fromPath)
    {
        dbPath a = new dbPath();
        a.mask = fromPath.mask;
        a.bBox.xy1.x = fromPath.bBox.xy1.x;
        a.bBox.xy1.y = fromPath.bBox.xy1.y;
        a.bBox.xy2.x = fromPath.bBox.xy2.x;
        a.bBox.xy2.y = fromPath.bBox.xy2.y;
        a.layer = fromPath.layer;
        a.color = fromPath.color;
        a.fill = fromPath.fill;
        a.pattern = fromPath.pattern;
        a.width = fromPath.width;
        for (int i = 0; i < fromPath.lPoints.Count; i++)
        {
            dbPoints dbPoints = (dbPoints)fromPath.lPoints[i];
            // The local shares the class's name, and the call resolves to the static
            // dbPoints.Copy.
            a.lPoints.Add(dbPoints.Copy(dbPoints));
        }
        return a;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbPath item = (dbPath)from[i];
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
            dbPath item = (dbPath)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
