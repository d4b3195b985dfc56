/*
 * Wraps an untyped lSetting list in an object that lives in a caller-supplied ArrayList. Create,
 * Attach, Move and Delete manage its membership by reference.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbSettings {
        public System.Collections.ArrayList lSetting =
            new System.Collections.ArrayList();
        public void Attach(System.Collections.ArrayList lSettings)
{ lSettings.Add(this); }
        /// <summary>
        /// No name lookup happens here, so each call appends one more settings object, each with
        /// its own empty lSetting list.
        /// </summary>
        public static dbSettings Create(System.Collections.ArrayList lSettings)
{
dbSettings  pTemp;
pTemp = new dbSettings();
lSettings.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbSettings  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbSettings )from[i];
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
dbSettings  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbSettings )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
