/*
 * Boxes one untyped reference, pPointer, so it can be stored and moved as an entry of an
 * ArrayList. Create leaves pPointer null and appends the holder, and the caller sets the reference
 * afterwards. Move and Delete match the holder itself, not the object it points to.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbPointer
{
    public object pPointer;

    public void Attach(ArrayList lPointer)
    {
        lPointer.Add(this);
        return;
    }

    public static dbPointer Create(ArrayList lPointer)
    {
        dbPointer dbPointer;
        dbPointer = new dbPointer();
        lPointer.Add(dbPointer);
        return dbPointer;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbPointer item = (dbPointer)from[i];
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
            dbPointer item = (dbPointer)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
