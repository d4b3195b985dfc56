/*
 * Stores named family records, each with a description and two picture strings, in a
 * caller-supplied ArrayList. Find matches by exact name, Create reuses a match, CreateAny always
 * appends, and CreateNew replaces the latest match with a blank record.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbFamily {
        public string name;
        public string description;
        public string picture1;
        public string picture2;
        public void Attach(System.Collections.ArrayList lFamily)
{ lFamily.Add(this); }
        /// <summary>
        /// All four strings start as "" before name is set, so even a null name argument leaves
        /// description and both pictures non-null.
        /// </summary>
        public static dbFamily Create(System.Collections.ArrayList lFamily, string name)
{
dbFamily  pTemp = Find(name, lFamily);
if (pTemp != null) return pTemp;
pTemp = new dbFamily();
pTemp.name = "";
pTemp.description = "";
pTemp.picture1 = "";
pTemp.picture2 = "";
pTemp.name = name;
lFamily.Add(pTemp);
return pTemp;
}
        public static dbFamily CreateAny(System.Collections.ArrayList lFamily, string name)
{
dbFamily  pTemp;
pTemp = new dbFamily();
pTemp.name = "";
pTemp.description = "";
pTemp.picture1 = "";
pTemp.picture2 = "";
pTemp.name = name;
lFamily.Add(pTemp);
return pTemp;
}
        public static dbFamily CreateNew(System.Collections.ArrayList lFamily, string name)
{
dbFamily  pTemp = Find(name, lFamily);
// The replaced record's description and pictures are not carried over; the new record starts blank
// and goes to the end of the list.
if (pTemp != null) pTemp.Delete(lFamily);
pTemp = new dbFamily();
pTemp.name = "";
pTemp.description = "";
pTemp.picture1 = "";
pTemp.picture2 = "";
pTemp.name = name;
lFamily.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbFamily  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbFamily )from[i];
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
dbFamily  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbFamily )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// Scans backward, so duplicate names resolve to the last one added. Returns null on an
        /// empty list or when nothing matches.
        /// </summary>
        public static dbFamily Find(string name, System.Collections.ArrayList from)
{
dbFamily  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbFamily )from[i];
    if (pTemp.name == name) return pTemp;
    }
return null;
}
}
}
