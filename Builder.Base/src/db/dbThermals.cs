/*
 * A named group with a Type string that owns a list of thermal records in lThermal. Groups are
 * kept in a caller-supplied ArrayList and found by exact name: Create reuses a match, CreateAny
 * duplicates, and CreateNew replaces one.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbThermals {
        public System.Collections.ArrayList lThermal =
            new System.Collections.ArrayList();
        public string name;
        public string Type;
        public void Attach(System.Collections.ArrayList lThermals)
{ lThermals.Add(this); }
        /// <summary>
        /// An existing group is returned unchanged, so its Type and lThermal contents survive. A
        /// new group starts with Type "" and an empty list.
        /// </summary>
        public static dbThermals Create(System.Collections.ArrayList lThermals, string name)
{
dbThermals  pTemp = Find(name, lThermals);
if (pTemp != null) return pTemp;
pTemp = new dbThermals();
pTemp.name = "";
pTemp.Type = "";
pTemp.name = name;
lThermals.Add(pTemp);
return pTemp;
}
        public static dbThermals CreateAny(System.Collections.ArrayList lThermals, string name)
{
dbThermals  pTemp;
pTemp = new dbThermals();
pTemp.name = "";
pTemp.Type = "";
pTemp.name = name;
lThermals.Add(pTemp);
return pTemp;
}
        public static dbThermals CreateNew(System.Collections.ArrayList lThermals, string name)
{
// The old group and its thermal list leave the collection; anyone still holding a reference keeps
// a detached object.
dbThermals  pTemp = Find(name, lThermals);
if (pTemp != null) pTemp.Delete(lThermals);
pTemp = new dbThermals();
pTemp.name = "";
pTemp.Type = "";
pTemp.name = name;
lThermals.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbThermals  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermals )from[i];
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
dbThermals  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermals )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// Returns null when nothing matches; when CreateAny has made duplicates, the latest one is
        /// found.
        /// </summary>
        public static dbThermals Find(string name, System.Collections.ArrayList from)
{
dbThermals  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbThermals )from[i];
    if (pTemp.name == name) return pTemp;
    }
return null;
}
}
}
