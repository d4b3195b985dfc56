/*
 * Wraps an untyped lDrillPads list in an object that itself lives in a caller-supplied ArrayList.
 * Create appends a new empty table, Move transfers it between lists by reference, and Delete
 * removes it.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbDrillTables {
        public System.Collections.ArrayList lDrillPads =
            new System.Collections.ArrayList();
        public void Attach(System.Collections.ArrayList lDrillTables)
{ lDrillTables.Add(this); }
        public static dbDrillTables Create(System.Collections.ArrayList lDrillTables)
{
dbDrillTables  pTemp;
pTemp = new dbDrillTables();
lDrillTables.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbDrillTables  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillTables )from[i];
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
dbDrillTables  pTemp;
// Only one entry is removed, even if the same instance was attached twice.
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillTables )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
