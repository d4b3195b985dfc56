/*
 * Wraps a single int so it can sit in an ArrayList as an object with its own identity. Create
 * appends one holding 0, and Move and Delete find it by reference, not by value.
 */
namespace Builder.Base.db;
using System.Collections;

public class dbInteger
{
    public int integer;


    public void Attach(ArrayList lInteger)
    {
        lInteger.Add(this);
        return;
    }

    public static dbInteger Create(ArrayList lInteger)
    {
        dbInteger dbInteger;
        dbInteger = new dbInteger();
        dbInteger.integer = 0;
        lInteger.Add(dbInteger);
        return dbInteger;
    }

    public void Move(ArrayList from, ArrayList to)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbInteger item = (dbInteger)from[i];
            if(this == item)
            {
                from.Remove(item);
                to.Add(item);
                break;
            }
        }
        return;
    }

    /// <summary>
    /// Two dbInteger objects holding the same number are separate entries, and only this exact
    /// object is removed.
    /// </summary>
    public void Delete(ArrayList from)
    {
        for(int i = from.Count - 1; i >= 0; i--)
        {
            dbInteger item = (dbInteger)from[i];
            if(this == item)
            {
                from.Remove(item);
                break;
            }
        }
        return;
    }
}
