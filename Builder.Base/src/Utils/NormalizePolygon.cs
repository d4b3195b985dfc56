/*
 * Tidies a polygon's point list in three passes. First it drops any point equal to the one before
 * it. Then it drops the middle of any three consecutive points that share an x or share a y.
 * Finally it makes sure the last point equals the first. Each pass restarts from index 0 after a
 * Delete call.
 */
using Builder.Base.db;

namespace Builder.Base.Utils
{
    public class NormalizePolygon
    {
        public static void normalize(dbPolygon pPoly)
        {
            dbPoints lastPt;
            dbPoints midPt;
            dbPoints nextPt;
            int i = 0;
            while (i < pPoly.lPoints.Count-1)
            {
                lastPt = (dbPoints)pPoly.lPoints[i];
                midPt = (dbPoints)pPoly.lPoints[i+1];
                if ((midPt.xy.x == lastPt.xy.x) && (midPt.xy.y == lastPt.xy.y))
                {
                    midPt.Delete(pPoly.lPoints);
                    i = 0;
                }
                else
                    i++;
            }
            i = 0;
            while (i < pPoly.lPoints.Count-2)
            {
                lastPt = (dbPoints)pPoly.lPoints[i];
                midPt = (dbPoints)pPoly.lPoints[i+1];
                nextPt = (dbPoints)pPoly.lPoints[i+2];
                // Only axis-aligned runs are thinned, and collinear points on a diagonal stay. The
                // middle point goes even when it is not between its neighbours, as in (0,0),
                // (0,10), (0,5).
                if (lastPt.xy.x == midPt.xy.x && lastPt.xy.x == nextPt.xy.x)
                {
                    midPt.Delete(pPoly.lPoints);
                    i = 0;
                }
                else
                {
                    if (lastPt.xy.y == midPt.xy.y && lastPt.xy.y == nextPt.xy.y)
                    {
                        midPt.Delete(pPoly.lPoints);
                        i = 0;
                    }
                    else
                        i++;

                }
            }

            // check for closure point
            lastPt = (dbPoints)pPoly.lPoints[0];
            // Reads index 0, so the list must still hold at least one point here. If the ends
            // differ, a point obtained from dbPoints.Create on the list is given the first point's
            // coordinates.
            midPt = (dbPoints)pPoly.lPoints[pPoly.lPoints.Count-1];
            if (!((lastPt.xy.x == midPt.xy.x) && (lastPt.xy.y == midPt.xy.y)))
            {
                dbPoints newPt = dbPoints.Create(pPoly.lPoints);
                newPt.xy.x = lastPt.xy.x;
                newPt.xy.y = lastPt.xy.y;
            }
        }
    }
}
