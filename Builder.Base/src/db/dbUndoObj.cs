/*
 * Groups six untyped lists, named for rectangles, polygons, paths, labels, arcs and pins, with an
 * action number and object-typed layer and view references as one undo step. Steps are kept in a
 * caller-supplied ArrayList. Create appends a step with action 0 and empty lists, and Move and
 * Delete act on the step by reference.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbUndoObj {
        public System.Collections.ArrayList lRectangle =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lPolygon =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lPath =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lLabel =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lArc =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lPin =
            new System.Collections.ArrayList();
        public int action;
        /// <summary>
        /// Create does not set pLayerID or pViewID, so both stay null until assigned.
        /// </summary>
        public object pLayerID;
        public object pViewID;
        public void Attach(System.Collections.ArrayList lUndoObj)
{ lUndoObj.Add(this); }
        public static dbUndoObj Create(System.Collections.ArrayList lUndoObj)
{
dbUndoObj  pTemp;
pTemp = new dbUndoObj();
pTemp.action = 0;
lUndoObj.Add(pTemp);
return pTemp;
}
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbUndoObj  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndoObj )from[i];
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
dbUndoObj  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbUndoObj )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
}
}
