/*
 * Wraps an untyped lPack list in an object kept in a caller-supplied ArrayList. Create appends an
 * empty wrapper, and Move or Delete act on that exact instance.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbPacks {
        public System.Collections.ArrayList lPack =
            new System.Collections.ArrayList();
        public void Attach(System.Collections.ArrayList lPacks)
{ lPacks.Add(this); }
        public static dbPacks Create(System.Collections.ArrayList lPacks)
{
dbPacks  pTemp;
pTemp = new dbPacks();
lPacks.Add(pTemp);
return pTemp;
}
        /// <summary>
        /// Moving the wrapper carries its lPack list along, because only the reference is
        /// transferred between lists.
        /// </summary>
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbPacks  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbPacks )from[i];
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
dbPacks  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbPacks )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
