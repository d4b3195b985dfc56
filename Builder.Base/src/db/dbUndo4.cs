/*
 * Carries one undo entry of row, column and value, with its membership in a caller-supplied
 * ArrayList handled by Create, Attach, Move and Delete. Move and Delete cast each list item they
 * scan to this type, so an item of another type met before the match throws InvalidCastException.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbUndo4 {
        public int row;
        public int column;
        public string value;
        /// <summary>
        /// Attach does not check membership, so attaching twice stores two references to the same
        /// entry.
        /// </summary>
        public void Attach(System.Collections.ArrayList lUndo4)
{ lUndo4.Add(this); }
        public static dbUndo4 Create(System.Collections.ArrayList lUndo4)
{
dbUndo4  pTemp;
pTemp = new dbUndo4();
pTemp.row = 0;
pTemp.column = 0;
pTemp.value = "";
lUndo4.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbUndo4  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndo4 )from[i];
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
dbUndo4  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndo4 )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
