/*
 * Builds text of the form "( (x1:y1) ( x2:y2 ) )" for a box, with each corner coordinate converted
 * from database units by Extract.dbuToMM. The overload taking a layer returns the text for bBox,
 * as the first overload does.
 */
using Builder.Base.db;
using Builder.Base.Utils;

namespace Utils
{
    internal class Formatter
    {
        public static string boxMM(Pair bBox)
        {
            string bStr = "( (" +
            Extract.dbuToMM(bBox.xy1.x) + ":" + Extract.dbuToMM(bBox.xy1.y) + ") ( " +
            Extract.dbuToMM(bBox.xy2.x) + ":" + Extract.dbuToMM(bBox.xy2.y) + " ) )";
            return bStr;
        }
        public static string boxMM(Pair bBox, dbLayer pLayer)
        {
            dbRectangle t = dbRectangle.Create(pLayer.lRectangle);
            t.bBox.xy1.x = bBox.xy1.x;
            t.bBox.xy1.y = bBox.xy1.y;
            t.bBox.xy2.x = bBox.xy2.x;
            t.bBox.xy2.y = bBox.xy2.y;
            string bStr = boxMM(bBox);
            return bStr;
        }
    }
}
