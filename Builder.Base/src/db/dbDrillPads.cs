/*
 * Keeps named groups of drill pads inside a caller-supplied ArrayList, and each group owns its own
 * lDrillPad list. Find looks a group up by name. Create reuses a match, CreateAny always appends,
 * and CreateNew removes the match it finds before appending a fresh group.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbDrillPads {
        public System.Collections.ArrayList lDrillPad =
            new System.Collections.ArrayList();
        public string name;
        public void Attach(System.Collections.ArrayList lDrillPads)
{ lDrillPads.Add(this); }
        /// <summary>
        /// Returns the existing group when the name is already present, so two calls with "A" yield
        /// the same object and the list grows only once.
        /// </summary>
        public static dbDrillPads Create(System.Collections.ArrayList lDrillPads, string name)
{
dbDrillPads  pTemp = Find(name, lDrillPads);
if (pTemp != null) return pTemp;
pTemp = new dbDrillPads();
pTemp.name = "";
pTemp.name = name;
lDrillPads.Add(pTemp);
return pTemp;
}
        public static dbDrillPads CreateAny(System.Collections.ArrayList lDrillPads, string name)
{
dbDrillPads  pTemp;
pTemp = new dbDrillPads();
pTemp.name = "";
pTemp.name = name;
lDrillPads.Add(pTemp);
return pTemp;
}
        /// <summary>
        /// Only the match that Find returns, the latest one added with that name, is removed. Older
        /// duplicates left by CreateAny or Attach stay in the list.
        /// </summary>
        public static dbDrillPads CreateNew(System.Collections.ArrayList lDrillPads, string name)
{
dbDrillPads  pTemp = Find(name, lDrillPads);
if (pTemp != null) pTemp.Delete(lDrillPads);
pTemp = new dbDrillPads();
pTemp.name = "";
pTemp.name = name;
lDrillPads.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbDrillPads  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillPads )from[i];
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
dbDrillPads  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillPads )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// Compares names with a case-sensitive ordinal ==, scanning from the end, so the most
        /// recently added group with a given name wins. Returns null when nothing matches.
        /// </summary>
        public static dbDrillPads Find(string name, System.Collections.ArrayList from)
{
dbDrillPads  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillPads )from[i];
    if (pTemp.name == name) return pTemp;
    }
return null;
}
}
}
