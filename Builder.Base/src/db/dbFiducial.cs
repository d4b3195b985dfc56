/*
 * Keeps named fiducial records, each with a Shape string, in a caller-supplied ArrayList. The
 * name-based factories share Find: Create reuses a match, while CreateAny and CreateNew always
 * append a new record.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbFiducial {
        public string name;
        public string Shape;
        public void Attach(System.Collections.ArrayList lFiducial)
{ lFiducial.Add(this); }
        public static dbFiducial Create(System.Collections.ArrayList lFiducial, string name)
{
dbFiducial  pTemp = Find(name, lFiducial);
if (pTemp != null) return pTemp;
pTemp = new dbFiducial();
pTemp.name = "";
pTemp.Shape = "";
pTemp.name = name;
lFiducial.Add(pTemp);
return pTemp;
}
        /// <summary>
        /// Skips the name lookup, so two records named "F1" can coexist, and Find then returns the
        /// second one.
        /// </summary>
        public static dbFiducial CreateAny(System.Collections.ArrayList lFiducial, string name)
{
dbFiducial  pTemp;
pTemp = new dbFiducial();
pTemp.name = "";
pTemp.Shape = "";
pTemp.name = name;
lFiducial.Add(pTemp);
return pTemp;
}
        public static dbFiducial CreateNew(System.Collections.ArrayList lFiducial, string name)
{
dbFiducial  pTemp = Find(name, lFiducial);
if (pTemp != null) pTemp.Delete(lFiducial);
pTemp = new dbFiducial();
pTemp.name = "";
pTemp.Shape = "";
pTemp.name = name;
lFiducial.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbFiducial  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbFiducial )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        to.Add(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// Removes by reference, not by name, so another record with the same name stays in the
        /// list.
        /// </summary>
        public void Delete(System.Collections.ArrayList from)
{
dbFiducial  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbFiducial )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// The comparison uses string ==, which is case-sensitive, so "fid" and "FID" count as
        /// different names.
        /// </summary>
        public static dbFiducial Find(string name, System.Collections.ArrayList from)
{
dbFiducial  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbFiducial )from[i];
    if (pTemp.name == name) return pTemp;
    }
return null;
}
}
}
