/*
 * Stores a row, column and value triple as one undo entry inside a caller-supplied ArrayList.
 * Create appends it zeroed, Attach re-adds an existing one, and Move and Delete work on this
 * instance.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbUndo2 {
        public int row;
        public int column;
        public string value;
        public void Attach(System.Collections.ArrayList lUndo2)
{ lUndo2.Add(this); }
        public static dbUndo2 Create(System.Collections.ArrayList lUndo2)
{
dbUndo2  pTemp;
pTemp = new dbUndo2();
pTemp.row = 0;
pTemp.column = 0;
pTemp.value = "";
lUndo2.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbUndo2  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndo2 )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        to.Add(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// Deleting an entry that is not present leaves the list unchanged and raises nothing.
        /// </summary>
        public void Delete(System.Collections.ArrayList from)
{
dbUndo2  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndo2 )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
