/*
 * Holds one drill pad record (two name strings and a set of integer sizes) inside an ArrayList
 * that the caller owns. Create builds a record and appends it to that list. Attach, Move and
 * Delete add, transfer or remove an existing instance, matching it by reference.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbDrillPad {
        public string circularName;
        public string squareName;
        public int leadDiameter;
        public int holeDiameter;
        public int land;
        public int internalLand;
        public int oppositeLand;
        public int solderMask;
        public int assemblyMask;
        public int antiPad;
        public int thermalOD;
        public int thermalID;
        public int thermalSpoke;
        public void Attach(System.Collections.ArrayList lDrillPad)
{ lDrillPad.Add(this); }
        /// <summary>
        /// Every string starts as "" and every size as 0, so the fields can be read before they are
        /// filled. The record is appended without any duplicate check.
        /// </summary>
        public static dbDrillPad Create(System.Collections.ArrayList lDrillPad)
{
dbDrillPad  pTemp;
pTemp = new dbDrillPad();
pTemp.circularName = "";
pTemp.squareName = "";
pTemp.leadDiameter = 0;
pTemp.holeDiameter = 0;
pTemp.land = 0;
pTemp.internalLand = 0;
pTemp.oppositeLand = 0;
pTemp.solderMask = 0;
pTemp.assemblyMask = 0;
pTemp.antiPad = 0;
pTemp.thermalOD = 0;
pTemp.thermalID = 0;
pTemp.thermalSpoke = 0;
lDrillPad.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbDrillPad  pTemp;
// Scans from the end and matches by reference; if this instance is not in from, neither list
// changes.
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillPad )from[i];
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
dbDrillPad  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbDrillPad )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
