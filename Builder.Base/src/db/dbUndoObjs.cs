/*
 * Wraps an untyped lUndoObj list in an object held in a caller-supplied ArrayList. Create makes it
 * empty, and Move and Delete move or remove it by reference.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbUndoObjs {
        public System.Collections.ArrayList lUndoObj =
            new System.Collections.ArrayList();
        public void Attach(System.Collections.ArrayList lUndoObjs)
{ lUndoObjs.Add(this); }
        public static dbUndoObjs Create(System.Collections.ArrayList lUndoObjs)
{
dbUndoObjs  pTemp;
pTemp = new dbUndoObjs();
lUndoObjs.Add(pTemp);
return pTemp;
}
        /// <summary>
        /// Moving carries the whole lUndoObj list along, since only this wrapper's reference
        /// changes lists.
        /// </summary>
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbUndoObjs  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndoObjs )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        to.Add(pTemp);
        return;
        }
    }
}
        public void Delete(System.Collections.ArrayList from)
{
dbUndoObjs  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndoObjs )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
