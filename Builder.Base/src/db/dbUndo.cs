/*
 * Records one undo entry (row, column, access and a string value) in a caller-supplied ArrayList.
 * Create appends a zeroed entry, and Move and Delete act on that entry by reference.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbUndo {
        public int row;
        public int column;
        public int access;
        public string value;
        public void Attach(System.Collections.ArrayList lUndo)
{ lUndo.Add(this); }
        /// <summary>
        /// Each call appends, so entries accumulate in call order; zeros and "" show a blank entry
        /// until it is filled.
        /// </summary>
        public static dbUndo Create(System.Collections.ArrayList lUndo)
{
dbUndo  pTemp;
pTemp = new dbUndo();
pTemp.row = 0;
pTemp.column = 0;
pTemp.access = 0;
pTemp.value = "";
lUndo.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbUndo  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndo )from[i];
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
dbUndo  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndo )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
