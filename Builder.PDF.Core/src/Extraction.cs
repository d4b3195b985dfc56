/*
 * Turns a page's vector paths and text labels into a table grid. autoTable starts a table from a
 * user box: makeAutoCuts reduces the page paths to two-point segments and keeps the horizontal and
 * vertical ones that fall in the table box as cut lines. matrix instead fills the cut lists with
 * an evenly spaced grid. manageCuts sorts and merges the cuts and fits the table box to them, and
 * makeThisTable turns each cell between adjacent cuts into a slot holding the labels centred in
 * it. All state lives in the dbView and dbTable object graph passed in, which every method changes
 * in place; cut paths are read through their first two points, so each must have at least two.
 */
using System;
using System.Linq;
using Builder.Base;
using Builder.Base.db;
using Builder.Base.Utils;
using Builder.Base.Logging;

namespace Builder.PDF.Core
{
    /// <summary>
    /// Holds only static methods and no fields, so all state comes from the page, table and cut
    /// containers passed in.
    /// </summary>
    public class Extraction
    {

        /// <summary>
        /// Returns its argument unchanged; every coordinate in snapPoints2Grid and makeAutoCuts
        /// passes through it, so they all keep their exact integer values.
        /// </summary>
        public static int roundAdobeGrid(int num)
        {
            return (num);
        }

        /// <summary>
        /// Rewrites each point of each page path in place with the value from roundAdobeGrid; path
        /// and point counts are not changed.
        /// </summary>
        public static void snapPoints2Grid(dbView pPage)
        {
            MessageOut.writeDebug(".. snapPoints2Grid");
            for (int j = 0; j < pPage.lPath.Count; j++)
            {
                dbPath pPath = (dbPath)pPage.lPath[j];

                for (int k = 0; k < pPath.lPoints.Count; k++)
                {
                    dbPoints pPoint = (dbPoints)pPath.lPoints[k];

                    pPoint.xy.x = roundAdobeGrid(pPoint.xy.x);
                    pPoint.xy.y = roundAdobeGrid(pPoint.xy.y);
                }
            }
            MessageOut.writeDebug(".. Done snapPoints2Grid");
        }
        /// <summary>
        /// Leaves every page path with at most two points, so later steps can treat each path as
        /// one straight segment given by points 0 and 1. It changes pPage.lPath for good: the
        /// source shapes are deleted and their replacement segments are added to the same list.
        /// </summary>
        static private void rectanglesToPath(dbView pPage)
        {

            MessageOut.writeDebug(".. rectanglesToPath");

            // First pass: each closed path, where the first and last point are equal, is replaced
            // by one centre line through its bounding box.
            for (int i = 0; i < pPage.lPath.Count;)
            {
                dbPath pPath = (dbPath)pPage.lPath[i];

                // Paths of two points or fewer are already segments and are skipped, which also
                // keeps the new two-point paths from being taken again.
                if (pPath.lPoints.Count > 2)
                {
                    dbPoints p1 = (dbPoints)pPath.lPoints[0];
                    dbPoints p2 = (dbPoints)pPath.lPoints[pPath.lPoints.Count - 1];
                    if (p1.xy.x == p2.xy.x && p1.xy.y == p2.xy.y)
                    {

                        // Fills pPath.bBox, which the distances and centre below read; without it
                        // they would use whatever box the path held before.
                        Boundary.boundPath(pPath, null);
                        int xDist = Math.Abs(pPath.bBox.xy2.x - pPath.bBox.xy1.x);
                        int yDist = Math.Abs(pPath.bBox.xy2.y - pPath.bBox.xy1.y);
                        // Centre of the box by half-width plus left edge, using integer division:
                        // a box from x 10 to 25 gives 7 + 10 = 17.
                        int cx = (pPath.bBox.xy2.x - pPath.bBox.xy1.x) / 2 + pPath.bBox.xy1.x;
                        int cy = (pPath.bBox.xy2.y - pPath.bBox.xy1.y) / 2 + pPath.bBox.xy1.y;

                        // The line runs along the longer side, and a square counts as horizontal.
                        // For a box (0,0)-(100,20), xDist 100 is at least yDist 20, so the new
                        // path is (0,10)-(100,10).
                        if (xDist >= yDist)
                        {
                            dbPath pNewPath = dbPath.Create(pPage.lPath);
                            dbPoints pNewPoint = dbPoints.Create(pNewPath.lPoints);
                            pNewPoint.xy.x = pPath.bBox.xy1.x;
                            pNewPoint.xy.y = cy;

                            pNewPoint = dbPoints.Create(pNewPath.lPoints);
                            pNewPoint.xy.x = pPath.bBox.xy2.x;
                            pNewPoint.xy.y = cy;

                        }
                        else
                        {
                            dbPath pNewPath = dbPath.Create(pPage.lPath);
                            dbPoints pNewPoint = dbPoints.Create(pNewPath.lPoints);
                            pNewPoint.xy.y = pPath.bBox.xy1.y;
                            pNewPoint.xy.x = cx;


                            pNewPoint = dbPoints.Create(pNewPath.lPoints);
                            pNewPoint.xy.y = pPath.bBox.xy2.y;
                            pNewPoint.xy.x = cx;


                        }

                        // The source shape is removed only after its replacement has been
                        // appended, so the bounding box it was read from stays valid up to here.
                        pPath.Delete(pPage.lPath);

                        // Deleting shifts the later entries and new paths were appended at the
                        // end, so the scan restarts at 0 rather than skipping the entry that moved
                        // into index i.
                        i = 0;
                    }
                    else i++;
                }
                else i++;
            }

            // Second pass: each open path still holding more than two points is split into
            // consecutive two-point segments, so n points give n - 1 new paths.
            for (int i = 0; i < pPage.lPath.Count;)
            {
                dbPath pPath = (dbPath)pPage.lPath[i];
                if (pPath.lPoints.Count > 2)
                {

                    // Coordinates are copied into the new points, so the segments do not share
                    // point objects with the path deleted below.
                    for (int k = 0; k < pPath.lPoints.Count - 1; k++)
                    {
                        dbPoints pp1 = (dbPoints)pPath.lPoints[k];
                        dbPoints pp2 = (dbPoints)pPath.lPoints[k + 1];
                        dbPath pNewPath = dbPath.Create(pPage.lPath);
                        dbPoints pNewPoint = dbPoints.Create(pNewPath.lPoints);
                        pNewPoint.xy.x = pp1.xy.x;
                        pNewPoint.xy.y = pp1.xy.y;


                        pNewPoint = dbPoints.Create(pNewPath.lPoints);
                        pNewPoint.xy.x = pp2.xy.x;
                        pNewPoint.xy.y = pp2.xy.y;

                    }


                    // The split path goes only after all of its segments exist; the restart at 0
                    // then covers the shift from the deletion.
                    pPath.Delete(pPage.lPath);

                    i = 0;
                }
                else i++;
            }
            MessageOut.writeDebug(".. Done rectanglesToPath");
        }

        /// <summary>
        /// Needs each cut path to have at least two points, with point 0 as the left or lower end;
        /// makeAutoCuts and matrix write them that way. Steps in order: sort, merge cuts on the
        /// same line, fit the table box to the cuts, add edge columns if none exist, then move
        /// horizontal cuts that lie inside one column out to pTable.lPath. The only return
        /// statement gives true.
        /// </summary>
        public static bool manageCuts(dbTable pTable, dbHCut pHCut, dbVCut pVCut)
        {
            bool ok = true;

            // Bubble sort of vertical cuts by the x of their first point, ascending; it repeats
            // full passes until one pass makes no swap. The sort happens in place in pVCut.lPath.
            while (ok)
            {
                ok = false;
                for (int i = 0; i < pVCut.lPath.Count - 1; i++)
                {
                    dbPath pPath1 = (dbPath)pVCut.lPath[i];
                    dbPath pPath2 = (dbPath)pVCut.lPath[i + 1];
                    dbPoints p1 = (dbPoints)pPath1.lPoints[0];
                    dbPoints p2 = (dbPoints)pPath2.lPoints[0];
                    if (p1.xy.x > p2.xy.x)
                    {
                        pVCut.lPath[i] = pPath2;
                        pVCut.lPath[i + 1] = pPath1;
                        ok = true;
                    }
                }
            }

            ok = true;
            // Horizontal cuts are sorted the other way, by descending y of their first point, so
            // the first cut has the largest y. makeThisTable relies on this order when it builds
            // rows from adjacent pairs.
            while (ok)
            {
                ok = false;
                for (int i = 0; i < pHCut.lPath.Count - 1; i++)
                {
                    dbPath pPath1 = (dbPath)pHCut.lPath[i];
                    dbPath pPath2 = (dbPath)pHCut.lPath[i + 1];
                    dbPoints p1 = (dbPoints)pPath1.lPoints[0];
                    dbPoints p2 = (dbPoints)pPath2.lPoints[0];
                    if (p1.xy.y < p2.xy.y)
                    {
                        pHCut.lPath[i] = pPath2;
                        pHCut.lPath[i + 1] = pPath1;
                        ok = true;
                    }
                }
            }




            // ******do lazy H cut
            for (int i = 0; i < pHCut.lPath.Count - 1; )
            {

                dbPath pPath1 = (dbPath)pHCut.lPath[i];
                dbPath pPath2 = (dbPath)pHCut.lPath[i + 1];
                dbPoints p11 = (dbPoints)pPath1.lPoints[0];
                dbPoints p21 = (dbPoints)pPath2.lPoints[0];

                // Because of the sort, horizontal cuts with equal y sit next to each other. They
                // are merged into the second path, taking the smaller start x and the larger end
                // x, even when there is a gap between them. For example, (10,50)-(40,50) and
                // (30,50)-(80,50) become (10,50)-(80,50).
                if (p11.xy.y == p21.xy.y)
                {
                    if (p11.xy.x < p21.xy.x)
                    {
                        p21.xy.x = p11.xy.x;
                    }
                    p11 = (dbPoints)pPath1.lPoints[1];
                    p21 = (dbPoints)pPath2.lPoints[1];
                    if (p11.xy.x > p21.xy.x)
                    {
                        p21.xy.x = p11.xy.x;
                    }
                    // i is not advanced, so the merged path, now at index i, is compared with the
                    // next cut as well, and a run of any length collapses into one path.
                    pPath1.Delete(pHCut.lPath);
                }
                else i++;
            }

            //*** do lazy v cut
            for (int i = 0; i < pVCut.lPath.Count - 1; )
            {

                dbPath pPath1 = (dbPath)pVCut.lPath[i];
                dbPath pPath2 = (dbPath)pVCut.lPath[i + 1];
                dbPoints p11 = (dbPoints)pPath1.lPoints[0];
                dbPoints p21 = (dbPoints)pPath2.lPoints[0];

                // Same merge for vertical cuts with equal x: the lower start y and the higher end
                // y are kept in the surviving path.
                if (p11.xy.x == p21.xy.x)
                {
                    if (p11.xy.y < p21.xy.y)
                    {
                        p21.xy.y = p11.xy.y;
                    }
                    p11 = (dbPoints)pPath1.lPoints[1];
                    p21 = (dbPoints)pPath2.lPoints[1];
                    if (p11.xy.y > p21.xy.y)
                    {
                        p21.xy.y = p11.xy.y;
                    }
                    pPath1.Delete(pVCut.lPath);
                }
                else i++;
            }



            // The table box shrinks to a single point at its old centre and then grows to cover
            // the cuts. The result spans the cuts rather than the box the user drew, and stays a
            // single point if there are no cuts.
            int cx = (pTable.bBox.xy2.x - pTable.bBox.xy1.x) / 2 + pTable.bBox.xy1.x;
            int cy = (pTable.bBox.xy2.y - pTable.bBox.xy1.y) / 2 + pTable.bBox.xy1.y;
            pTable.bBox.xy1.x = cx;
            pTable.bBox.xy2.x = cx;

            pTable.bBox.xy1.y = cy;
            pTable.bBox.xy2.y = cy;

            // Horizontal cuts widen the box both ways; an auto cut that ran past the drawn box
            // therefore enlarges the table.
            for (int i = 0; i < pHCut.lPath.Count; i++)
            {
                dbPath pPath1 = (dbPath)pHCut.lPath[i];
                dbPoints p11 = (dbPoints)pPath1.lPoints[0];
                dbPoints p12 = (dbPoints)pPath1.lPoints[1];
                if (p11.xy.x < pTable.bBox.xy1.x) pTable.bBox.xy1.x = p11.xy.x;
                if (p12.xy.x > pTable.bBox.xy2.x) pTable.bBox.xy2.x = p12.xy.x;
                if (p11.xy.y < pTable.bBox.xy1.y) pTable.bBox.xy1.y = p11.xy.y;
                if (p12.xy.y > pTable.bBox.xy2.y) pTable.bBox.xy2.y = p12.xy.y;
            }

            // Vertical cuts can only extend the box in y; its x range comes from the horizontal
            // cuts alone.
            for (int i = 0; i < pVCut.lPath.Count; i++)
            {
                dbPath pPath1 = (dbPath)pVCut.lPath[i];
                dbPoints p11 = (dbPoints)pPath1.lPoints[0];
                dbPoints p12 = (dbPoints)pPath1.lPoints[1];
                if (p11.xy.y < pTable.bBox.xy1.y) pTable.bBox.xy1.y = p11.xy.y;
                if (p12.xy.y > pTable.bBox.xy2.y) pTable.bBox.xy2.y = p12.xy.y;
            }


            // With rows but no columns, two vertical cuts are added at the left and right edges of
            // the fitted box, so the grid gets one column instead of none. They are added left
            // first, which keeps the x order.
            if (pHCut.lPath.Count > 0 && pVCut.lPath.Count == 0)
            {
                dbPath pNewPath = dbPath.Create(pVCut.lPath);
                dbPoints pNewPoint = dbPoints.Create(pNewPath.lPoints);
                dbPoints pNewPoint2 = dbPoints.Create(pNewPath.lPoints);
                pNewPoint.xy.x = pTable.bBox.xy1.x;
                pNewPoint.xy.y = pTable.bBox.xy1.y;
                pNewPoint2.xy.x = pTable.bBox.xy1.x;
                pNewPoint2.xy.y = pTable.bBox.xy2.y;
                pNewPath = dbPath.Create(pVCut.lPath);
                pNewPoint = dbPoints.Create(pNewPath.lPoints);
                pNewPoint2 = dbPoints.Create(pNewPath.lPoints);
                pNewPoint.xy.x = pTable.bBox.xy2.x;
                pNewPoint.xy.y = pTable.bBox.xy1.y;
                pNewPoint2.xy.x = pTable.bBox.xy2.x;
                pNewPoint2.xy.y = pTable.bBox.xy2.y;

            }



            /// take all HCuts that are inside
            /// 
            for (int i = 0; i < pHCut.lPath.Count;)
            {

                dbPath pPath1 = (dbPath)pHCut.lPath[i];

                dbPoints pPoint1 = (dbPoints)pPath1.lPoints[0];
                dbPoints pPoint2 = (dbPoints)pPath1.lPoints[1];

                bool found = false;
                // A horizontal cut counts as inside when its start is strictly right of one column
                // line and its end is strictly left of the next. A cut that touches or crosses a
                // column line stays a row boundary.
                for (int k = 0; k < pVCut.lPath.Count - 1; k++)
                {
                    dbPath pVPath1 = (dbPath)pVCut.lPath[k];
                    dbPath pVPath2 = (dbPath)pVCut.lPath[k + 1];

                    dbPoints pVPoint1 = (dbPoints)pVPath1.lPoints[0];
                    dbPoints pVPoint2 = (dbPoints)pVPath2.lPoints[0];

                    // The cuts are sorted by x already; this swap only keeps the test right if a
                    // pair is ever out of order.
                    if (pVPoint1.xy.x > pVPoint2.xy.x)
                    {
                        dbPoints t = pVPoint1;
                        pVPoint1 = pVPoint2;
                        pVPoint2 = t;
                    }

                    if (pPoint1.xy.x > pVPoint1.xy.x && pPoint2.xy.x < pVPoint2.xy.x)
                    {
                        found = true;
                        break;
                    }

                }

                if (found)
                {


                    // The cut moves from the cut list to pTable.lPath, so it no longer splits
                    // rows. makeThisTable later uses it to mark the slot that contains it.
                    pPath1.Move(pHCut.lPath, pTable.lPath);




                    // Move shortens pHCut.lPath, so the scan starts again at 0 to avoid skipping
                    // the cut that shifted into index i.
                    i = 0;
                }
                else i++;

            }








            return (true);

        }
        /// <summary>
        /// Deletes every line in which no slot holds a word; a table with no words at all ends up
        /// with no lines.
        /// </summary>
        static private void stripBlankRows(dbTable pTable)
        {
            for (int i = 0; i < pTable.lLine.Count; )
            {

                dbLine pTableLine = (dbLine)pTable.lLine[i];

                bool ok = false;

                for (int k = 0; k < pTableLine.lSlot.Count; k++)
                {
                    dbSlot pTableSlot = (dbSlot)pTableLine.lSlot[k];
                    if (pTableSlot.lWord.Count > 0) ok = true;

                }
                // The scan restarts at 0 after a deletion, so lines that shift into the freed
                // index are still checked.
                if (!ok)
                {
                    pTableLine.Delete(pTable.lLine);
                    i = 0;
                }
                else i++;
            }
        }
        /// <summary>
        /// Builds the table's rows and slots from the cuts and then fills them with the page
        /// labels. pHCut must hold cuts sorted by descending y and pVCut cuts sorted by ascending
        /// x, which manageCuts provides.
        /// </summary>
        static private void makeThisTable(dbView pPage, dbTable pTable, dbHCut pHCut, dbVCut pVCut)
        {

            // Stops with a message to the user if the cut pass reports failure.
            bool ok = manageCuts(pTable, pHCut, pVCut);
            if (!ok)
            {
                MessageOut.Show("Could Not Complete.  Add cut lines manually or build table manually. ", "Table Extraction Incomplete");
                return;
            }



            // Existing lines are deleted first, so the grid is rebuilt from the cuts alone each
            // time.
            while (pTable.lLine.Count > 0)
            {
                dbLine pLine = (dbLine)pTable.lLine[0];
                pLine.Delete(pTable.lLine);
            }



            // Each pair of adjacent horizontal cuts gives one line, and each pair of adjacent
            // vertical cuts gives one slot in it. For example, 3 horizontal cuts and 4 vertical
            // cuts give 2 lines of 3 slots. With fewer than two cuts of either kind, no slots are
            // made.
            for (int i = 0; i < pHCut.lPath.Count - 1; i++)
            {
                dbLine pLine = dbLine.Create(pTable.lLine);

                for (int j = 0; j < pVCut.lPath.Count - 1; j++)
                {
                    dbPath pHPath1 = (dbPath)pHCut.lPath[i];
                    dbPath pHPath2 = (dbPath)pHCut.lPath[i + 1];
                    dbPath pVPath1 = (dbPath)pVCut.lPath[j];
                    dbPath pVPath2 = (dbPath)pVCut.lPath[j + 1];
                    dbPoints pMidHP1 = (dbPoints)pHPath1.lPoints[0];
                    dbPoints pMidHP2 = (dbPoints)pHPath2.lPoints[0];
                    dbPoints pMidVP1 = (dbPoints)pVPath1.lPoints[0];
                    dbPoints pMidVP2 = (dbPoints)pVPath2.lPoints[0];
                    dbSlot pSlot = dbSlot.Create(pLine.lSlot);
                    pSlot.bBox.xy1.x = pMidVP1.xy.x;
                    pSlot.bBox.xy2.x = pMidVP2.xy.x;
                    pSlot.bBox.xy1.y = pMidHP1.xy.y;
                    pSlot.bBox.xy2.y = pMidHP2.xy.y;
                    // Only the first point of each cut is read, so each slot edge is at a cut's x
                    // or y. Because the horizontal cuts run top-down, a slot's raw y pair is
                    // reversed; orderPair is applied to the slot box here.
                    Extract.orderPair(pSlot.bBox);


                }
                for (int j = 0; j < pLine.lSlot.Count; j++)
                {
                    dbSlot pSlot = (dbSlot)pLine.lSlot[j];
                    // All slots in one line lie between the same two horizontal cuts and share
                    // their y, so y is taken from the first slot and only x is widened after that.
                    if (j == 0)
                    {
                        pLine.bBox.xy1.x = pSlot.bBox.xy1.x;
                        pLine.bBox.xy1.y = pSlot.bBox.xy1.y;
                        pLine.bBox.xy2.x = pSlot.bBox.xy2.x;
                        pLine.bBox.xy2.y = pSlot.bBox.xy2.y;
                    }
                    else
                    {
                        if (pSlot.bBox.xy1.x < pLine.bBox.xy1.x) pLine.bBox.xy1.x = pSlot.bBox.xy1.x;
                        if (pSlot.bBox.xy2.x > pLine.bBox.xy2.x) pLine.bBox.xy2.x = pSlot.bBox.xy2.x;
                    }
                }


            }

            // Each label is placed in a slot by its centre point, so a label that crosses a slot
            // edge goes to the slot that holds more than half of it.
            for (int k = 0; k < pPage.lLabel.Count; k++)
            {

                dbLabel ppLabels = (dbLabel)pPage.lLabel[k];
                int cx = (ppLabels.bBox.xy2.x - ppLabels.bBox.xy1.x) / 2 + ppLabels.bBox.xy1.x;
                int cy = (ppLabels.bBox.xy2.y - ppLabels.bBox.xy1.y) / 2 + ppLabels.bBox.xy1.y;

                for (int i = 0; i < pTable.lLine.Count; i++)
                {
                    dbLine pLine = (dbLine)pTable.lLine[i];
                    for (int j = 0; j < pLine.lSlot.Count; j++)
                    {
                        dbSlot pSlot = (dbSlot)pLine.lSlot[j];

                        // The inner loops have no break, so a centre that isPointInBox reports
                        // inside more than one slot gives a word in each of them.
                        bool inSlot = Extract.isPointInBox(cx, cy, pSlot.bBox);
                        if (inSlot)
                        {
                            // The word copies the label's box, height, rotation and text; it holds
                            // no link back to the label.
                            dbWord pWord = dbWord.Create(pSlot.lWord);
                            pWord.bBox.xy1.x = ppLabels.bBox.xy1.x;
                            pWord.bBox.xy1.y = ppLabels.bBox.xy1.y;
                            pWord.bBox.xy2.x = ppLabels.bBox.xy2.x;
                            pWord.bBox.xy2.y = ppLabels.bBox.xy2.y;
                            pWord.height = ppLabels.height;
                            pWord.rotation = ppLabels.rotation;
                            pWord.value = ppLabels.label;
                        }
                    }
                }
            }

            // Each inner cut that manageCuts moved to pTable.lPath marks the slot that holds both
            // of its ends with negated 1 and mask 2.
            for (int i = 0; i < pTable.lPath.Count; i++)
            {
                dbPath ppPath = (dbPath)pTable.lPath[i];

                dbPoints ppPoint1 = (dbPoints)ppPath.lPoints[0];
                dbPoints ppPoint2 = (dbPoints)ppPath.lPoints[1];

                for (int k = 0; k < pTable.lLine.Count; k++)
                {
                    dbLine pLine = (dbLine)pTable.lLine[k];
                    for (int j = 0; j < pLine.lSlot.Count; j++)
                    {
                        dbSlot pSlot = (dbSlot)pLine.lSlot[j];
                        bool ok1 = Extract.isPointInBox(ppPoint1.xy.x, ppPoint1.xy.y, pSlot.bBox);
                        bool ok2 = Extract.isPointInBox(ppPoint2.xy.x, ppPoint2.xy.y, pSlot.bBox);

                        // Both ends must fall in the same slot box; a path whose ends lie in
                        // different slots marks nothing.
                        if (ok1 && ok2)
                        {
                            pSlot.negated = 1;
                            pSlot.mask = 2;
                        }
                    }
                }
            }


            // now remove blank rows
            // 
            stripBlankRows(pTable);




            // remove duplicate labels

            for (int k = 0; k < pTable.lLine.Count; k++)
            {
                dbLine pLine = (dbLine)pTable.lLine[k];
                for (int j = 0; j < pLine.lSlot.Count; j++)
                {
                    dbSlot pSlot = (dbSlot)pLine.lSlot[j];

                    for (int i = 0; i < pSlot.lWord.Count; i++)
                    {
                        dbWord pWord = (dbWord)pSlot.lWord[i];
                        for (int ii = i + 1; ii < pSlot.lWord.Count; ii++)
                        {
                            dbWord pCompWord = (dbWord)pSlot.lWord[ii];
                            // Words in one slot with the same first corner count as duplicates:
                            // each later copy is tagged, and the first one in list order is kept.
                            if (pWord.bBox.xy1.x == pCompWord.bBox.xy1.x && pWord.bBox.xy1.y == pCompWord.bBox.xy1.y)
                            {
                                pCompWord.tag = 1;
                            }
                        }
                    }


                }

            }
            // Tagged words are deleted in a separate pass so that the pairwise comparison above
            // never walks a list that is shrinking.
            for (int k = 0; k < pTable.lLine.Count; k++)
            {
                dbLine pLine = (dbLine)pTable.lLine[k];
                for (int j = 0; j < pLine.lSlot.Count; j++)
                {
                    dbSlot pSlot = (dbSlot)pLine.lSlot[j];
                    for (int i = 0; i < pSlot.lWord.Count; )
                    {
                        dbWord pWord = (dbWord)pSlot.lWord[i];
                        if (pWord.tag == 1)
                        {
                            // Restarting at 0 after each deletion means a slot with many tagged
                            // words is rescanned from its start every time.
                            pWord.Delete(pSlot.lWord);
                            i = 0;
                        }
                        else i++;

                    }
                }
            }

        }



        /// <summary>
        /// Replaces the cuts of the first table on the page with an evenly spaced grid over its
        /// box. bySpacing reads rows and cols as step sizes; byNumber reads them as counts of rows
        /// and columns. Text that is not numeric keeps the default step, which is the full height
        /// or width of the box.
        /// </summary>
        static public void matrix(bool bySpacing, bool byNumber, String rows, String cols, dbView pPage)
        {

            if (pPage == null) return;
            if (pPage.lTable.Count == 0) return;
            dbPath pHPath;
            dbPath pVPath;
            dbPoints pPoint1;
            dbPoints pPoint2;
            // Only the first table and its first vertical and horizontal cut containers are used;
            // the method reads index 0 of each without checking that it exists.
            dbTable pTable = (dbTable)pPage.lTable[0];
            while (pTable.lLine.Count > 0)
            {
                dbLine pLine = (dbLine)pTable.lLine[0];
                pLine.Delete(pTable.lLine);
            }

            dbVCut pVCut = (dbVCut)pTable.lVCut[0];
            dbHCut pHCut = (dbHCut)pTable.lHCut[0];

            while (pVCut.lPath.Count > 0)
            {
                dbPath pPath = (dbPath)pVCut.lPath[0];
                pPath.Delete(pVCut.lPath);
            }
            while (pHCut.lPath.Count > 0)
            {
                dbPath pPath = (dbPath)pHCut.lPath[0];
                pPath.Delete(pHCut.lPath);
            }


            // Rows are laid out from the top edge xy2.y down to xy1.y, and columns from xy1.x
            // right to xy2.x.
            int px = pTable.bBox.xy1.x;
            int lastPX = pTable.bBox.xy2.x;
            int xDist = pTable.bBox.xy2.x - pTable.bBox.xy1.x;
            int py = pTable.bBox.xy2.y;
            int lastPY = pTable.bBox.xy1.y;
            int yDist = pTable.bBox.xy2.y - pTable.bBox.xy1.y;

            // A positive step replaces the default; zero or a negative value leaves it as it was.
            if (bySpacing)
            {

                if (Extract.isNumeric(rows))
                {
                    int r = Convert.ToInt32(rows);
                    if (r > 0) yDist = r;
                }
                if (Extract.isNumeric(cols))
                {
                    int c = Convert.ToInt32(cols);
                    if (c > 0) xDist = c;
                }

            }


            int extraRows = 0;
            int extraCols = 0;
            // If both flags are set, byNumber runs second, so its computed step replaces any step
            // set by bySpacing.
            if (byNumber)
            {
                if (Extract.isNumeric(rows))
                {
                    int r1 = Convert.ToInt32(rows);
                    // A count of zero is treated as one, which also keeps the division and modulo
                    // below from dividing by zero.
                    if (r1 == 0) r1 = 1;
                    if (r1 > 0)
                        yDist = -((lastPY - py) / r1);

                    // The remainder of the integer division is kept so that the first extraRows
                    // gaps each get one more unit. For a height of 100 and 3 rows, the step is 33
                    // with 1 extra unit.
                    extraRows = (py - lastPY) % r1;

                }
                if (Extract.isNumeric(cols))
                {
                    Int32 c1 = Convert.ToInt32(cols);
                    if (c1 == 0) c1 = 1;
                    if (c1 > 0)
                        xDist = (lastPX - px) / c1;
                    // For columns, a width of 100 with 3 columns gives a step of 33 and 1 extra
                    // unit, which goes to the second gap: the lines fall at 0, 33, 67 and 100.
                    extraCols = Math.Abs((px - lastPX) % c1);
                }
            }

            // The step is 0 when the box has no height and no step was given, or when a count is
            // larger than the height. For example, a height of 5 split into 10 rows gives 5 / 10 =
            // 0.
            if (yDist == 0)
            {
                MessageOut.Show("Enter a valid ROW step");
                return;
            }

            if (xDist == 0)
            {
                MessageOut.Show("Enter a valid COLUMN step");
                return;
            }

            int ex = 0;
            // A row line is placed only while it lies more than half a step above the bottom, so
            // the last row may be up to 1.5 steps tall. For example, a height of 100 with step 30
            // gives lines at 100, 70 and 40; 10 is skipped, and the last row runs from 40 to 0.
            while (py > lastPY + yDist / 2)
            {
                pHPath = dbPath.Create(pHCut.lPath);
                pHPath.color = 5;
                pPoint1 = dbPoints.Create(pHPath.lPoints);
                pPoint2 = dbPoints.Create(pHPath.lPoints);
                pPoint1.xy.x = pTable.bBox.xy1.x;
                pPoint2.xy.x = pTable.bBox.xy2.x;
                pPoint1.xy.y = py;
                pPoint2.xy.y = py;

                ex = 0;
                // The extra unit widens the gap below the line just placed. With a height of 100
                // and 3 rows, the lines fall at 100, 66, 33 and the closing 0.
                if (extraRows > 0)
                {
                    extraRows--;
                    ex = 1;
                }

                py -= (yDist + ex);
            }

            // The bottom edge is always added as the last horizontal cut, so the lines above it
            // always end on the box.
            pHPath = dbPath.Create(pHCut.lPath);
            pHPath.color = 5;
            pPoint1 = dbPoints.Create(pHPath.lPoints);
            pPoint2 = dbPoints.Create(pHPath.lPoints);
            pPoint1.xy.x = pTable.bBox.xy1.x;
            pPoint2.xy.x = pTable.bBox.xy2.x;
            pPoint1.xy.y = pTable.bBox.xy1.y;
            pPoint2.xy.y = pTable.bBox.xy1.y;
            ex = 0;


            // Columns have no half-step margin: a width of 100 with step 30 gives lines at 0, 30,
            // 60 and 90, and then the closing 100 leaves a last column only 10 wide.
            while (px < lastPX)
            {
                pVPath = dbPath.Create(pVCut.lPath);
                pVPath.color = 5;
                pPoint1 = dbPoints.Create(pVPath.lPoints);
                pPoint2 = dbPoints.Create(pVPath.lPoints);
                pPoint1.xy.x = px;
                pPoint2.xy.x = px;
                pPoint1.xy.y = pTable.bBox.xy1.y;
                pPoint2.xy.y = pTable.bBox.xy2.y;

                // ex is applied before it is updated, so the first extra unit lands on the second
                // gap, not the first.
                px = px + xDist + ex;
                ex = 0;
                if (extraCols > 0)
                {
                    extraCols--;
                    ex = 1;
                }

            }

            // The right edge is always added as the last vertical cut. The cuts stay in ascending
            // x order, as manageCuts and makeThisTable expect.
            pVPath = dbPath.Create(pVCut.lPath);
            pVPath.color = 5;
            pPoint1 = dbPoints.Create(pVPath.lPoints);
            pPoint2 = dbPoints.Create(pVPath.lPoints);
            pPoint1.xy.x = pTable.bBox.xy2.x;
            pPoint2.xy.x = pTable.bBox.xy2.x;
            pPoint1.xy.y = pTable.bBox.xy1.y;
            pPoint2.xy.y = pTable.bBox.xy2.y;


        }


        /// <summary>
        /// Joins with single spaces the text of every label whose origin, not its centre, lies in
        /// the given box, in page label order. It returns an empty string when no label matches.
        /// </summary>
        static public String selectText(int X, int Y, int X2, int Y2, dbView pPage)
        {
            Pair selectBox = new Pair();
            selectBox.xy1.x = X;
            selectBox.xy1.y = Y;
            selectBox.xy2.x = X2;
            selectBox.xy2.y = Y2;
            String selectString = "";
            for (int k = 0; k < pPage.lLabel.Count; k++)
            {

                dbLabel ppLabels = (dbLabel)pPage.lLabel[k];
                bool ok = Extract.isPointInBox(ppLabels.origin.x, ppLabels.origin.y, selectBox);
                if (ok)
                {
                    if (selectString.Length > 0) selectString += " ";
                    selectString += ppLabels.label;
                }
            }
            return (selectString);
        }

        static public void selectArea(int X, int Y)
        {
            selectArea(X, Y, null);
        }
        /// <summary>
        /// Sets mask to 1 on the first cut within 30 units of the point and stops there. Horizontal
        /// cuts are checked before vertical ones, so where two cuts are close together the
        /// horizontal one wins.
        /// </summary>
        static public void selectArea(int X, int Y, dbView pPage)
        {
            if (pPage == null) return;
            if (pPage.lTable.Count == 0) return;
            dbTable pTable = (dbTable)pPage.lTable[0];
            if (pTable == null) return;
            // Uses only the first vertical and horizontal cut containers, which autoTable creates
            // one of each.
            dbVCut pVCut = (dbVCut)pTable.lVCut[0];
            dbHCut pHCut = (dbHCut)pTable.lHCut[0];

            for (int i = 0; i < pHCut.lPath.Count; i++)
            {
                dbPath pPath = (dbPath)pHCut.lPath[i];
                dbPoints p = Extract.isPointOnPath(X, Y, pPath, 30);
                if (p != null)
                {
                    pPath.mask = 1;
                    return;
                }
            }
            for (int i = 0; i < pVCut.lPath.Count; i++)
            {
                dbPath pPath = (dbPath)pVCut.lPath[i];
                dbPoints p = Extract.isPointOnPath(X, Y, pPath, 30);
                if (p != null)
                {
                    pPath.mask = 1;
                    return;
                }
            }
        }

        static public void deleteArea(int X, int Y)
        {
            deleteArea(X, Y, null);

        }
        /// <summary>
        /// Uses the same hit test and order as selectArea but deletes the first matching cut. At
        /// most one cut goes per call.
        /// </summary>
        static public void deleteArea(int X, int Y, dbView pPage)
        {
            if (pPage == null) return;
            if (pPage.lTable.Count == 0) return;
            dbTable pTable = (dbTable)pPage.lTable[0];
            if (pTable == null) return;
            dbVCut pVCut = (dbVCut)pTable.lVCut[0];
            dbHCut pHCut = (dbHCut)pTable.lHCut[0];

            for (int i = 0; i < pHCut.lPath.Count; i++)
            {
                dbPath pPath = (dbPath)pHCut.lPath[i];
                dbPoints p = Extract.isPointOnPath(X, Y, pPath, 30);
                if (p != null)
                {
                    pPath.Delete(pHCut.lPath);
                    return;
                }
            }
            for (int i = 0; i < pVCut.lPath.Count; i++)
            {
                dbPath pPath = (dbPath)pVCut.lPath[i];
                dbPoints p = Extract.isPointOnPath(X, Y, pPath, 30);
                if (p != null)
                {
                    pPath.Delete(pVCut.lPath);
                    return;
                }
            }
        }



        /// <summary>
        /// Builds auto cuts, colour 3, from the page's straight lines. rectanglesToPath runs first
        /// so that each page path is a two-point segment and only its first two points need to be
        /// read. The try/catch turns any exception into a level-2 message, and cuts added before
        /// the failure are kept.
        /// </summary>
        static private void makeAutoCuts(dbView pPage, dbTable pTable, dbHCut pHCut, dbVCut pVCut)
        {

            try
            {
                MessageOut.writeDebug(".. makeAutoCuts");

                // first turn rectangles into path
                rectanglesToPath(pPage);

                snapPoints2Grid(pPage);



                MessageOut.writeDebug(".... processing all paths");
                for (int i = 0; i < pPage.lPath.Count; i++)
                {
                    dbPath pPath = (dbPath)pPage.lPath[i];

                    // Paths with fewer than two points cannot form a segment and are skipped.
                    if (pPath.lPoints.Count < 2)
                    {
                        continue;
                    }
                    dbPoints p1 = (dbPoints)pPath.lPoints[0];
                    dbPoints p2 = (dbPoints)pPath.lPoints[1];
                    int x1 = roundAdobeGrid(p1.xy.x);
                    int y1 = roundAdobeGrid(p1.xy.y);
                    int x2 = roundAdobeGrid(p2.xy.x);
                    int y2 = roundAdobeGrid(p2.xy.y);
                    int xDist = Math.Abs(x1 - x2);
                    int yDist = Math.Abs(y1 - y2);
                    // Only exactly horizontal or exactly vertical segments become cuts; a segment
                    // that is off by even one unit in x or y is ignored.
                    if (yDist == 0 && xDist > 0)
                    {
                        // get middle point
                        if (x1 > x2)
                        {
                            int t = x1;
                            x1 = x2;
                            x2 = t;
                        }
                        int mPoint = (x2 - x1) / 2 + x1;
                        // A horizontal segment counts when its midpoint lies in the table box. For
                        // a box spanning x 0 to 100 and a line from x 80 to 200, the midpoint 140
                        // is outside, so the end-point test below decides.
                        bool isIn = Extract.isPointInBox(mPoint, y1, pTable.bBox);
                        if (!isIn)
                        {
                            // see if either end point is in if midpoint is not
                            bool isP1 = Extract.isPointInBox(x1, y1, pTable.bBox);
                            bool isP2 = Extract.isPointInBox(x2, y2, pTable.bBox);
                            // When the midpoint is outside, the line is still taken if one end
                            // lies inside and the line runs past the opposite table edge. The 80
                            // to 200 line passes because its left end is inside and 200 is beyond
                            // the right edge.
                            if (isP1) if (x2 > pTable.bBox.xy2.x) isIn = true;
                            if (isP2) if (x1 < pTable.bBox.xy1.x) isIn = true;
                        }
                        if (isIn)
                        {
                            dbPath pHPath = dbPath.Create(pHCut.lPath);
                            pHPath.color = 3;
                            dbPoints pH1 = dbPoints.Create(pHPath.lPoints);
                            pH1.xy.x = x1;
                            pH1.xy.y = y1;

                            dbPoints pH2 = dbPoints.Create(pHPath.lPoints);
                            pH2.xy.x = x2;
                            pH2.xy.y = y1;
                        }


                    }
                    if (xDist == 0 && yDist > 0)
                    {
                        // Only writes a level-0 message for vertical segments shorter than 10
                        // units; it does not affect which cuts are made.
                        if (yDist < 10)
                        {
                            MessageOut.writeMessage(0, ".. GOT ONE");
                        }

                        // get middle point
                        if (y1 > y2)
                        {
                            int t = y1;
                            y1 = y2;
                            y2 = t;
                        }
                        int mPoint = (y2 - y1) / 2 + y1;
                        // Vertical segments are taken only by the midpoint test; there is no
                        // end-point fallback as there is for horizontal ones.
                        if (Extract.isPointInBox(x1, mPoint, pTable.bBox))
                        {
                            dbPath pVPath = dbPath.Create(pVCut.lPath);
                            pVPath.color = 3;
                            dbPoints pv1 = dbPoints.Create(pVPath.lPoints);
                            pv1.xy.x = x1;
                            pv1.xy.y = y1;

                            dbPoints pv2 = dbPoints.Create(pVPath.lPoints);
                            pv2.xy.x = x1;
                            pv2.xy.y = y2;
                        }


                    }

                }
                MessageOut.writeDebug(".. Done makeAutoCuts");
            }
            catch
            {
                MessageOut.writeMessage(2, ".. Exception occurred in make auto cuts");

            }

        }


        /// <summary>
        /// Replaces the table named "default" with a new one over the given box and runs auto cut
        /// detection on it. The raw box is stored on the table, while the rectangle added to the
        /// page gets orderPair applied.
        /// </summary>
        static public void autoTable(dbView pPage, int x1, int y1, int x2, int y2)
        {
            MessageOut.writeDebug(".. autoTable");

            // Deleting the old table first means repeated calls leave a single "default" table.
            dbTable pTable = dbTable.Find("default", pPage.lTable);
            if (pTable != null) pTable.Delete(pPage.lTable);


            pTable = dbTable.Create(pPage.lTable, "default");
            pTable.tableType = 0;

            pTable.bBox.xy1.x = x1;
            pTable.bBox.xy1.y = y1;
            pTable.bBox.xy2.x = x2;
            pTable.bBox.xy2.y = y2;



            // A colour-21 rectangle for the box is added to the page's rectangle list on each
            // call; earlier ones are not removed.
            dbRectangle pRect = dbRectangle.Create(pPage.lRectangle);
            pRect.bBox.xy1.x = x1;
            pRect.bBox.xy1.y = y1;
            pRect.bBox.xy2.x = x2;
            pRect.bBox.xy2.y = y2;
            Extract.orderPair(pRect.bBox);
            pRect.color = 21;




            // One horizontal and one vertical cut container are created here. selectArea,
            // deleteArea and matrix later read index 0 of these lists.
            dbHCut pHCut = dbHCut.Create(pTable.lHCut);
            dbVCut pVCut = dbVCut.Create(pTable.lVCut);

            makeAutoCuts(pPage, pTable, pHCut, pVCut);

            // The cuts are then passed to Template.manageCuts, not to manageCuts in this class.
            Template.manageCuts(pTable, pHCut, pVCut);

            MessageOut.writeDebug(".. Done autoTable");
        }


        /// <summary>
        /// Creates a view with the given name under pTop.lView and returns it.
        /// </summary>
        public static dbView CreateDBView(String name, dbTop pTop)
        {

            dbView pPage = dbView.CreateNew(pTop.lView, name);
            return (pPage);
        }

        /// <summary>
        /// Deletes every page label whose text equals a value in the top-level list named
        /// "WaterMark"; without that list it does nothing.
        /// </summary>
        public static void removeWaterMarkTable(dbView pPage, dbTop pTop)
        {
            MessageOut.writeDebug(".. removeWaterMarkTable");

            dbList pList = dbList.Find("WaterMark", pTop.lList);
            if (pList == null) return;

            for (int i = 0; i < pPage.lLabel.Count; )
            {
                dbLabel pLabels = (dbLabel)pPage.lLabel[i];
                bool found = false;
                for (int k = 0; k < pList.lValue.Count; k++)
                {
                    dbValue pValue = (dbValue)pList.lValue[k];
                    // The match uses C# string equality on the whole text, so it is exact and
                    // case-sensitive; a label that only contains a watermark value stays.
                    if (pValue.value == pLabels.label) found = true;


                }
                if (found)
                {

                    pLabels.Delete(pPage.lLabel);
                    // The scan restarts at 0 after each deletion, so labels that shift into the
                    // freed index are still checked.
                    i = 0;
                }
                else
                {
                    i++;
                }
            }
            MessageOut.writeDebug(".. Done removeWaterMarkTable");
        }


    }
}
