/*
 * Describes one named thermal pad: integer thermal sizes, grid, paste mask, corner and via values,
 * plus shape and via stack names. Records sit in a caller-supplied ArrayList and Find matches them
 * by name. Create reuses a match, CreateAny appends a possible duplicate, and CreateNew replaces
 * the latest match.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbThermal {
        public string name;
        public string Fid_Shape;
        /// <summary>
        /// No factory assigns the integer fields, so they keep 0 until assigned.
        /// </summary>
        public int T_Thermal;
        public int W_Thermal;
        public int rows;
        public int columns;
        public int Placement_Grid_X;
        public int Placement_Grid_Y;
        public int Paste_Mask_X_Size;
        public int Paste_Mask_Y_Size;
        public int Thermal_Solder_Excess;
        public int Corner_Radius;
        public int Chamfer;
        public string Via_Stack_Name;
        public int Via_Pad_Size;
        public int Via_Hole_Size;
        public void Attach(System.Collections.ArrayList lThermal)
{ lThermal.Add(this); }
        public static dbThermal Create(System.Collections.ArrayList lThermal, string name)
{
dbThermal  pTemp = Find(name, lThermal);
if (pTemp != null) return pTemp;
pTemp = new dbThermal();
// Only the three strings are initialized to "", so a fresh record has no null strings except name
// when the argument is null.
pTemp.name = "";
pTemp.Fid_Shape = "";
pTemp.Via_Stack_Name = "";
pTemp.name = name;
lThermal.Add(pTemp);
return pTemp;
}
        public static dbThermal CreateAny(System.Collections.ArrayList lThermal, string name)
{
dbThermal  pTemp;
pTemp = new dbThermal();
pTemp.name = "";
pTemp.Fid_Shape = "";
pTemp.Via_Stack_Name = "";
pTemp.name = name;
lThermal.Add(pTemp);
return pTemp;
}
        public static dbThermal CreateNew(System.Collections.ArrayList lThermal, string name)
{
dbThermal  pTemp = Find(name, lThermal);
// The record Find returned is deleted by reference, and a new record with default values takes its
// place at the end of the list rather than at the old position.
if (pTemp != null) pTemp.Delete(lThermal);
pTemp = new dbThermal();
pTemp.name = "";
pTemp.Fid_Shape = "";
pTemp.Via_Stack_Name = "";
pTemp.name = name;
lThermal.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbThermal  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermal )from[i];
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
dbThermal  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermal )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
        public static dbThermal Find(string name, System.Collections.ArrayList from)
{
dbThermal  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermal )from[i];
    if (pTemp.name == name) return pTemp;
    }
return null;
}
}
}
