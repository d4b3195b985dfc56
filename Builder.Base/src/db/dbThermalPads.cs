/*
 * Wraps an untyped lThermals list in an object kept in a caller-supplied ArrayList. Create appends
 * an empty wrapper, Attach adds an existing one, and Move and Delete locate it by reference.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbThermalPads {
        public System.Collections.ArrayList lThermals =
            new System.Collections.ArrayList();
        public void Attach(System.Collections.ArrayList lThermalPads)
{ lThermalPads.Add(this); }
        public static dbThermalPads Create(System.Collections.ArrayList lThermalPads)
{
dbThermalPads  pTemp;
pTemp = new dbThermalPads();
lThermalPads.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbThermalPads  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermalPads )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        to.Add(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// The search stops at the first reference match from the end; deleting an instance that is
        /// not in the list changes nothing.
        /// </summary>
        public void Delete(System.Collections.ArrayList from)
{
dbThermalPads  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermalPads )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
