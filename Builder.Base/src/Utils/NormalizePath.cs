/*
 * Collapses runs of equal consecutive points in a path by calling Delete on each repeat,
 * restarting the scan from the first pair after each Delete call.
 */
using Builder.Base.db;

namespace Builder.Base.Utils
{
    class NormalizePath
    {
        public static void normalize(dbPath pPath)
        {
            dbPoints lastPt;
            dbPoints nextPt;
            int i = 0;
            while (i < pPath.lPoints.Count-1)
            {
                lastPt = (dbPoints)pPath.lPoints[i];
                nextPt = (dbPoints)pPath.lPoints[i+1];
                if ((lastPt.xy.x == nextPt.xy.x) && (lastPt.xy.y == nextPt.xy.y))
                {
                    nextPt.Delete(pPath.lPoints);
                    i = 0;
                }
                else
                    i++;
            }
        }
    }
}
