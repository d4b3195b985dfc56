/*
 * Computes axis-aligned bounding boxes for the objects of the db model and feeds them into
 * container boxes. Each box is a Pair with corners xy1 and xy2. Labels and property values are
 * boxed around a local (0,0) anchor according to their justify code, then oriented with
 * Extract.orientPoint, shifted to their own origin and passed to Extract.orderPair. Paths and
 * polygons take the minimum and maximum of their points. Pins, instances, layers and views start a
 * box of their own and pass each child's box, together with that box, to Extract.orBoundBox.
 * Instances and pad-stack pins read the boxes of the view they reference as those boxes stand, so
 * a referenced view has to be bounded before the views that use it.
 */
using Builder.Base.db;
using Builder.Base.Utils;

namespace Builder.Base.Utils {
    /// <summary>
    /// Holds only static methods, and each one writes into the boxes of the objects passed to it
    /// rather than returning a value.
    /// </summary>
    public class Boundary {
        /// <summary>
        /// Sets pLabel.bBox from the text length, the height and the justify code, with ratio
        /// scaling the estimated width per character. Example: a 3-character label of height 10
        /// with ratio 0.6 gives a width of (int)(3*10*0.6)=18 and a height of 10.
        /// </summary>
        public static void boundLabel(dbLabel pLabel, double ratio) {
            // The box is first laid out around a local (0,0) anchor, so that orientation acts
            // about the anchor before the box is shifted to pLabel.origin.
            Point pLabelOrigin = new Point();
            pLabelOrigin.x = 0;
            pLabelOrigin.y = 0;

            int xLen = pLabel.label.Length;
            // The int cast truncates toward zero. An empty label gives width 0, which leaves a box
            // with no horizontal extent.
            int xWidth = (int)((xLen * pLabel.height) * ratio);
            int xHeight = pLabel.height;

            // The halves use integer division, so odd sizes lose a unit. A width of 7 gives
            // corners at -3 and 3, which is only 6 wide.
            int xHalf = xWidth / 2;
            int yHalf = xHeight / 2;

            // Codes 0–8 run in three groups of three (lower, center, upper), and within each group
            // they run left, center, right. With the example sizes, code 4 gives (-9,-5) to (9,5).
            // A code outside 0–8 matches no case, so bBox keeps its earlier values, and those
            // values are still oriented and shifted below.
            switch (pLabel.justify) {
                // lower_left
                case 0:
                    pLabel.bBox.xy1.x = pLabelOrigin.x;
                    pLabel.bBox.xy2.x = pLabelOrigin.x + xWidth;
                    pLabel.bBox.xy1.y = pLabelOrigin.y;
                    pLabel.bBox.xy2.y = pLabelOrigin.y + xHeight;
                    break;
                // lower_center
                case 1:
                    pLabel.bBox.xy1.x = pLabelOrigin.x - xHalf;
                    pLabel.bBox.xy2.x = pLabelOrigin.x + xHalf;
                    pLabel.bBox.xy1.y = pLabelOrigin.y;
                    pLabel.bBox.xy2.y = pLabelOrigin.y + xHeight;
                    break;
                // lower_right
                case 2:
                    pLabel.bBox.xy1.x = pLabelOrigin.x - xWidth;
                    pLabel.bBox.xy2.x = pLabelOrigin.x;
                    pLabel.bBox.xy1.y = pLabelOrigin.y;
                    pLabel.bBox.xy2.y = pLabelOrigin.y + xHeight;
                    break;
                // center_left
                case 3:
                    pLabel.bBox.xy1.x = pLabelOrigin.x;
                    pLabel.bBox.xy2.x = pLabelOrigin.x + xWidth;
                    pLabel.bBox.xy1.y = pLabelOrigin.y - yHalf;
                    pLabel.bBox.xy2.y = pLabelOrigin.y + yHalf;
                    break;
                // center_center
                case 4:
                    pLabel.bBox.xy1.x = pLabelOrigin.x - xHalf;
                    pLabel.bBox.xy2.x = pLabelOrigin.x + xHalf;
                    pLabel.bBox.xy1.y = pLabelOrigin.y - yHalf;
                    pLabel.bBox.xy2.y = pLabelOrigin.y + yHalf;
                    break;
                // center_right
                case 5:
                    pLabel.bBox.xy1.x = pLabelOrigin.x - xWidth;
                    pLabel.bBox.xy2.x = pLabelOrigin.x;
                    pLabel.bBox.xy1.y = pLabelOrigin.y - yHalf;
                    pLabel.bBox.xy2.y = pLabelOrigin.y + yHalf;
                    break;
                // upper_left
                case 6:
                    pLabel.bBox.xy1.x = pLabelOrigin.x;
                    pLabel.bBox.xy2.x = pLabelOrigin.x + xWidth;
                    pLabel.bBox.xy1.y = pLabelOrigin.y - xHeight;
                    pLabel.bBox.xy2.y = pLabelOrigin.y;
                    break;
                // upper_center
                case 7:
                    pLabel.bBox.xy1.x = pLabelOrigin.x - xHalf;
                    pLabel.bBox.xy2.x = pLabelOrigin.x + xHalf;
                    pLabel.bBox.xy1.y = pLabelOrigin.y - xHeight;
                    pLabel.bBox.xy2.y = pLabelOrigin.y;
                    break;
                // upper_right
                case 8:
                    pLabel.bBox.xy1.x = pLabelOrigin.x - xWidth;
                    pLabel.bBox.xy2.x = pLabelOrigin.x;
                    pLabel.bBox.xy1.y = pLabelOrigin.y - xHeight;
                    pLabel.bBox.xy2.y = pLabelOrigin.y;
                    break;
            }

            // Both corners are oriented into separate new points and only then offset by
            // pLabel.origin. For example, an unrotated (-9,-5) with the origin at (50,40) becomes
            // (41,35).
            Point pt1 = new Point();
            Point pt2 = new Point();

            Extract.orientPoint(pLabel.bBox.xy1,pLabel.rotation, pt1);
            Extract.orientPoint(pLabel.bBox.xy2, pLabel.rotation, pt2);

            pLabel.bBox.xy1.x = pLabel.origin.x + pt1.x;
            pLabel.bBox.xy1.y = pLabel.origin.y + pt1.y;
            pLabel.bBox.xy2.x = pLabel.origin.x + pt2.x;
            pLabel.bBox.xy2.y = pLabel.origin.y + pt2.y;

            // After orientation the corners may no longer be in minimum/maximum order, so the
            // finished box is passed to Extract.orderPair as the last step.
            Extract.orderPair(pLabel.bBox);
        }


        /// <summary>
        /// Builds the box the same way as boundLabel, but from pProperty.value, and the width is
        /// characters times height with no ratio. A 4-character value of height 8 is 32 wide, with
        /// halves of 16 and 4.
        /// </summary>
        public static void boundPropertyValue(dbProperty pProperty) {

            Point pLabelOrigin = new Point();
            pLabelOrigin.x = 0;
            pLabelOrigin.y = 0;

            int xLen = pProperty.value.Length;
            int xWidth = (int)((xLen * pProperty.height) );
            int xHeight = pProperty.height;

            int xHalf = xWidth / 2;
            int yHalf = xHeight / 2;

            // Uses the same 0–8 justify mapping as boundLabel. Any other code leaves bBox as it
            // was before it is oriented.
            switch (pProperty.justify) {
                // lower_left
                case 0:
                    pProperty.bBox.xy1.x = pLabelOrigin.x;
                    pProperty.bBox.xy2.x = pLabelOrigin.x + xWidth;
                    pProperty.bBox.xy1.y = pLabelOrigin.y;
                    pProperty.bBox.xy2.y = pLabelOrigin.y + xHeight;
                    break;
                // lower_center
                case 1:
                    pProperty.bBox.xy1.x = pLabelOrigin.x - xHalf;
                    pProperty.bBox.xy2.x = pLabelOrigin.x + xHalf;
                    pProperty.bBox.xy1.y = pLabelOrigin.y;
                    pProperty.bBox.xy2.y = pLabelOrigin.y + xHeight;
                    break;
                // lower_right
                case 2:
                    pProperty.bBox.xy1.x = pLabelOrigin.x - xWidth;
                    pProperty.bBox.xy2.x = pLabelOrigin.x;
                    pProperty.bBox.xy1.y = pLabelOrigin.y;
                    pProperty.bBox.xy2.y = pLabelOrigin.y + xHeight;
                    break;
                // center_left
                case 3:
                    pProperty.bBox.xy1.x = pLabelOrigin.x;
                    pProperty.bBox.xy2.x = pLabelOrigin.x + xWidth;
                    pProperty.bBox.xy1.y = pLabelOrigin.y - yHalf;
                    pProperty.bBox.xy2.y = pLabelOrigin.y + yHalf;
                    break;
                // center_center
                case 4:
                    pProperty.bBox.xy1.x = pLabelOrigin.x - xHalf;
                    pProperty.bBox.xy2.x = pLabelOrigin.x + xHalf;
                    pProperty.bBox.xy1.y = pLabelOrigin.y - yHalf;
                    pProperty.bBox.xy2.y = pLabelOrigin.y + yHalf;
                    break;
                // center_right
                case 5:
                    pProperty.bBox.xy1.x = pLabelOrigin.x - xWidth;
                    pProperty.bBox.xy2.x = pLabelOrigin.x;
                    pProperty.bBox.xy1.y = pLabelOrigin.y - yHalf;
                    pProperty.bBox.xy2.y = pLabelOrigin.y + yHalf;
                    break;
                // upper_left
                case 6:
                    pProperty.bBox.xy1.x = pLabelOrigin.x;
                    pProperty.bBox.xy2.x = pLabelOrigin.x + xWidth;
                    pProperty.bBox.xy1.y = pLabelOrigin.y - xHeight;
                    pProperty.bBox.xy2.y = pLabelOrigin.y;
                    break;
                // upper_center
                case 7:
                    pProperty.bBox.xy1.x = pLabelOrigin.x - xHalf;
                    pProperty.bBox.xy2.x = pLabelOrigin.x + xHalf;
                    pProperty.bBox.xy1.y = pLabelOrigin.y - xHeight;
                    pProperty.bBox.xy2.y = pLabelOrigin.y;
                    break;
                // upper_right
                case 8:
                    pProperty.bBox.xy1.x = pLabelOrigin.x - xWidth;
                    pProperty.bBox.xy2.x = pLabelOrigin.x;
                    pProperty.bBox.xy1.y = pLabelOrigin.y - xHeight;
                    pProperty.bBox.xy2.y = pLabelOrigin.y;
                    break;
            }

            Point pt1 = new Point();
            Point pt2 = new Point();

            // The orient, shift and order steps match the ones in boundLabel.
            Extract.orientPoint(pProperty.bBox.xy1, pProperty.rotation, pt1);
            Extract.orientPoint(pProperty.bBox.xy2, pProperty.rotation, pt2);
            pProperty.bBox.xy1.x = pProperty.origin.x + pt1.x;
            pProperty.bBox.xy1.y = pProperty.origin.y + pt1.y;
            pProperty.bBox.xy2.x = pProperty.origin.x + pt2.x;
            pProperty.bBox.xy2.y = pProperty.origin.y + pt2.y;

            Extract.orderPair(pProperty.bBox);
        }

        /// <summary>
        /// Does not compute the rectangle's own box. It relies on pRectangle.bBox already being set
        /// and only passes that box, with parent, to Extract.orBoundBox. parent is passed on
        /// without a null check.
        /// </summary>
        public static void boundRectangle(dbRectangle pRectangle, Pair parent) {
            Extract.orBoundBox(parent, pRectangle.bBox);
        }

        /// <summary>
        /// Sets pPath.bBox to the minimum and maximum of its points' coordinates. When parent is
        /// given, it then passes parent and the path box to Extract.orBoundBox. For example, points
        /// (3,1), (-2,4) and (5,0) give (-2,0) to (5,4).
        /// </summary>
        public static void boundPath(dbPath pPath, Pair parent) {


            // An empty path returns at once, leaving both pPath.bBox and parent untouched.
            if (pPath.lPoints.Count == 0) return;

            // Both corners are seeded with the first point, so the old box values and (0,0) play
            // no part in the result.
            dbPoints pt1 = (dbPoints)pPath.lPoints[0];
            pPath.bBox.xy1.x = pt1.xy.x;
            pPath.bBox.xy1.y = pt1.xy.y;
            pPath.bBox.xy2.x = pt1.xy.x;
            pPath.bBox.xy2.y = pt1.xy.y;

            // Index 0 is visited again; this changes nothing because it equals the seed.
            for (int i = 0; i < pPath.lPoints.Count; i++) {
                pt1 = (dbPoints)pPath.lPoints[i];
                if (pt1.xy.x < pPath.bBox.xy1.x)
                    pPath.bBox.xy1.x = pt1.xy.x;
                if (pt1.xy.y < pPath.bBox.xy1.y)
                    pPath.bBox.xy1.y = pt1.xy.y;
                if (pt1.xy.x > pPath.bBox.xy2.x)
                    pPath.bBox.xy2.x = pt1.xy.x;
                if (pt1.xy.y > pPath.bBox.xy2.y)
                    pPath.bBox.xy2.y = pt1.xy.y;
            }
            if (parent is not null)
                Extract.orBoundBox(parent, pPath.bBox);

        }

        /// <summary>
        /// Runs the same minimum/maximum scan as boundPath over the polygon's vertices. An empty
        /// vertex list returns without touching either box.
        /// </summary>
        public static void boundPolygon(dbPolygon pPolygon, Pair parent) {


            if (pPolygon.lPoints.Count == 0) return;

            dbPoints pt1 = (dbPoints)pPolygon.lPoints[0];
            pPolygon.bBox.xy1.x = pt1.xy.x;
            pPolygon.bBox.xy1.y = pt1.xy.y;
            pPolygon.bBox.xy2.x = pt1.xy.x;
            pPolygon.bBox.xy2.y = pt1.xy.y;

            for (int i = 0; i < pPolygon.lPoints.Count; i++) {
                pt1 = (dbPoints)pPolygon.lPoints[i];
                if (pt1.xy.x < pPolygon.bBox.xy1.x)
                    pPolygon.bBox.xy1.x = pt1.xy.x;
                if (pt1.xy.y < pPolygon.bBox.xy1.y)
                    pPolygon.bBox.xy1.y = pt1.xy.y;
                if (pt1.xy.x > pPolygon.bBox.xy2.x)
                    pPolygon.bBox.xy2.x = pt1.xy.x;
                if (pt1.xy.y > pPolygon.bBox.xy2.y)
                    pPolygon.bBox.xy2.y = pt1.xy.y;
            }
            if (parent is not null)
                Extract.orBoundBox(parent, pPolygon.bBox);
        }

        /// <summary>
        /// Like boundRectangle, it uses pArc.bBox as already stored and only passes it, with
        /// parent, to Extract.orBoundBox.
        /// </summary>
        public static void boundArc(dbArc pArc, Pair parent) {
            Extract.orBoundBox(parent, pArc.bBox);
        }

        /// <summary>
        /// A pin that references a cell takes its box from that cell through boundPadStack and
        /// passes it with pView.bBox, so pView must not be null on that branch. Otherwise the box
        /// is built from the pin's own shapes, and pView may be null.
        /// </summary>
        public static void boundPort(dbPin pPin, dbView pView) {


            if (pPin.pCell is not null) {

                boundPadStack(pPin, pView.bBox);

            } else {


                // With no shapes, the pin's box stays the single point at its origin.
                pPin.bBox.xy1.x = pPin.origin.x;
                pPin.bBox.xy1.y = pPin.origin.y;
                pPin.bBox.xy2.x = pPin.origin.x;
                pPin.bBox.xy2.y = pPin.origin.y;


                for (int j = 0; j < pPin.lPath.Count; j++) {
                    dbPath pPath = (dbPath)pPin.lPath[j];
                    // The path's box is first computed with the pin box as parent. When a view is
                    // present, boundPath runs again with the path's own box as parent, and the
                    // path box is also passed with the view box.
                    boundPath(pPath, pPin.bBox);
                    if (pView is not null)
                        boundPath(pPath, pPath.bBox);

                    if (pView is not null)
                        Extract.orBoundBox(pView.bBox, pPath.bBox);
                }
                // Rectangle and arc boxes must already be set. Each one goes with the pin box and,
                // when a view is present, with the view box as well.
                for (int j = 0; j < pPin.lRectangle.Count; j++) {
                    dbRectangle pRectangle = (dbRectangle)pPin.lRectangle[j];
                    boundRectangle(pRectangle, pPin.bBox);
                    if (pView is not null)
                        Extract.orBoundBox(pView.bBox, pRectangle.bBox);
                }
                for (int j = 0; j < pPin.lArc.Count; j++) {
                    dbArc pArc = (dbArc)pPin.lArc[j];
                    boundArc(pArc, pPin.bBox);
                    if (pView is not null)
                        Extract.orBoundBox(pView.bBox, pArc.bBox);
                }
            }
        }

        /// <summary>
        /// Leaves the segment's own box alone and widens parent in place to take in every point.
        /// parent must therefore be non-null, and its starting corners count toward the result. A
        /// parent of (0,0)-(0,0) with points (2,3) and (5,-1) ends as (0,-1)-(5,3).
        /// </summary>
        public static void boundWireSegment(dbWireSegment pWireSegment, Pair parent) {


            // An empty segment leaves parent unchanged.
            if (pWireSegment.lPoints.Count == 0) return;

            for (int i = 0; i < pWireSegment.lPoints.Count; i++) {
                dbPoints pt1 = (dbPoints)pWireSegment.lPoints[i];
                if (pt1.xy.x < parent.xy1.x)
                    parent.xy1.x = pt1.xy.x;
                if (pt1.xy.y < parent.xy1.y)
                    parent.xy1.y = pt1.xy.y;
                if (pt1.xy.x > parent.xy2.x)
                    parent.xy2.x = pt1.xy.x;
                if (pt1.xy.y > parent.xy2.y)
                    parent.xy2.y = pt1.xy.y;
            }

        }

        /// <summary>
        /// Starts the pin box at the pin's origin and passes each path, rectangle and arc with it.
        /// No outer box is touched here; boundInstance handles that step itself.
        /// </summary>
        public static void boundInstPin(dbPin pPin) {


            pPin.bBox.xy1.x = pPin.origin.x;
            pPin.bBox.xy1.y = pPin.origin.y;
            pPin.bBox.xy2.x = pPin.origin.x;
            pPin.bBox.xy2.y = pPin.origin.y;


            for (int j = 0; j < pPin.lPath.Count; j++) {
                dbPath pPath = (dbPath)pPin.lPath[j];
                boundPath(pPath, pPin.bBox);
            }
            for (int j = 0; j < pPin.lRectangle.Count; j++) {
                dbRectangle pRectangle = (dbRectangle)pPin.lRectangle[j];
                boundRectangle(pRectangle, pPin.bBox);
            }
            for (int j = 0; j < pPin.lArc.Count; j++) {
                dbArc pArc = (dbArc)pPin.lArc[j];
                boundArc(pArc, pPin.bBox);
            }
        }

        /// <summary>
        /// Places the referenced cell view's bBox and cBox at the pin. Each corner is turned by
        /// pPin.rotation, shifted by pPin.origin and ordered, and the results go with parentBox and
        /// parentCore when those are given. Example: a cell bBox of (-5,-5)-(5,5), with the pin at
        /// (100,20) and a rotation that leaves points unchanged, becomes (95,15)-(105,25).
        /// </summary>
        public static void boundPadStackBoth(dbPin pPin, Pair parentBox, Pair parentCore) {

            Pair bbox = new Pair();


            pPin.bBox.xy1.x = pPin.origin.x;
            pPin.bBox.xy1.y = pPin.origin.y;
            pPin.bBox.xy2.x = pPin.origin.x;
            pPin.bBox.xy2.y = pPin.origin.y;

            // Without a cell, the pin box is just its origin point and pPin.cBox is not
            // recomputed, so parentCore receives whatever cBox held before. With a cell, that
            // view's bBox and cBox are read as they stand, so boundView and boundCoreView need to
            // have run on it first.
            if (pPin.pCell is not null) {
                dbView pView = (dbView)pPin.pCell;

                Extract.orientPoint(pView.bBox.xy1, pPin.rotation, pPin.bBox.xy1);
                Extract.orientPoint(pView.bBox.xy2, pPin.rotation, pPin.bBox.xy2);

                pPin.bBox.xy1.x = pPin.bBox.xy1.x + pPin.origin.x;
                pPin.bBox.xy1.y = pPin.bBox.xy1.y + pPin.origin.y;
                pPin.bBox.xy2.x = pPin.bBox.xy2.x + pPin.origin.x;
                pPin.bBox.xy2.y = pPin.bBox.xy2.y + pPin.origin.y;

                Extract.orderPair(pPin.bBox);

                Extract.orientPoint(pView.cBox.xy1, pPin.rotation, pPin.cBox.xy1);
                Extract.orientPoint(pView.cBox.xy2, pPin.rotation, pPin.cBox.xy2);

                pPin.cBox.xy1.x = pPin.cBox.xy1.x + pPin.origin.x;
                pPin.cBox.xy1.y = pPin.cBox.xy1.y + pPin.origin.y;
                pPin.cBox.xy2.x = pPin.cBox.xy2.x + pPin.origin.x;
                pPin.cBox.xy2.y = pPin.cBox.xy2.y + pPin.origin.y;

                Extract.orderPair(pPin.cBox);

            } 

            if (parentBox is not null)
                Extract.orBoundBox(parentBox, pPin.bBox);
            if (parentCore is not null)
                Extract.orBoundBox(parentCore, pPin.cBox);
        }

        /// <summary>
        /// Passes only the outer pad-stack box with parent; the core box is not passed to any outer
        /// box.
        /// </summary>
        public static void boundPadStack(dbPin pPin, Pair parent) {

            boundPadStackBoth(pPin, parent, null);
        }

        /// <summary>
        /// Passes both the outer box and the core box of the pin with the same parent.
        /// </summary>
        public static void boundPadStackAll(dbPin pPin, Pair parent) {

            boundPadStackBoth(pPin, parent, parent);
        }

        /// <summary>
        /// Runs boundPadStackBoth on every pin of pView with bBox, without merging core boxes. A
        /// pin with no cell is passed as only its origin point.
        /// </summary>
        public static void boundPadStackAllSides(dbView pView, Pair bBox) {



            if (pView.lPin.Count == 0) return;
            for (int j = 0; j < pView.lPin.Count; j++) {
                dbPin pPin = (dbPin)pView.lPin[j];
                boundPadStackBoth(pPin, bBox, null);
            }
        }

        /// <summary>
        /// Places the instance's view box at the instance through rotation, an optional mirror, a
        /// shift and ordering. It then adds each pin and each rectangle, polygon and path, and
        /// finally passes the result with parent, which must be non-null.
        /// </summary>
        public static void boundInstance(dbInst pInst, Pair parent) {

            Pair bbox = new Pair();

            pInst.bBox.xy1.x = pInst.origin.x;
            pInst.bBox.xy1.y = pInst.origin.y;
            pInst.bBox.xy2.x = pInst.origin.x;
            pInst.bBox.xy2.y = pInst.origin.y;

            // Without a view, the instance box starts as just its origin point.
            if (pInst.pView is not null) {
                dbView pView = (dbView)pInst.pView;
                Extract.orientPoint(pView.bBox.xy1, pInst.rotation, pInst.bBox.xy1);
                Extract.orientPoint(pView.bBox.xy2, pInst.rotation, pInst.bBox.xy2);
                // mirror == 1 applies orientation code 5 to the corners that were already rotated.
                // Any other mirror value skips this step.
                if (pInst.mirror == 1) {
                    Extract.orientPoint(pInst.bBox.xy1, 5, pInst.bBox.xy1);
                    Extract.orientPoint(pInst.bBox.xy2, 5, pInst.bBox.xy2);
                }
                pInst.bBox.xy1.x = pInst.bBox.xy1.x + pInst.origin.x;
                pInst.bBox.xy1.y = pInst.bBox.xy1.y + pInst.origin.y;
                pInst.bBox.xy2.x = pInst.bBox.xy2.x + pInst.origin.x;
                pInst.bBox.xy2.y = pInst.bBox.xy2.y + pInst.origin.y;

                Extract.orderPair(pInst.bBox);

            }
            // Each pin's origin point is always passed with the instance box. Its shape box is
            // added too unless all four of its corners are zero, in which case the pin box is
            // replaced by the origin point. The scratch bbox is fully overwritten on each pass, so
            // nothing carries over between pins.
            for (int j = 0; j < pInst.lPin.Count; j++) {
                dbPin pPin = (dbPin)pInst.lPin[j];

                boundInstPin(pPin);
                bbox.xy1.x = pPin.origin.x;
                bbox.xy1.y = pPin.origin.y;
                bbox.xy2.x = pPin.origin.x;
                bbox.xy2.y = pPin.origin.y;

                Extract.orBoundBox(pInst.bBox, bbox);

                // A box of all zeros marks a pin with no box. Such a pin is given the zero-size
                // box at its origin instead.
                if (pPin.bBox.xy1.x != 0 || pPin.bBox.xy1.y != 0 || pPin.bBox.xy2.x != 0 || pPin.bBox.xy2.y != 0) {
                    bbox.xy1.x = pPin.bBox.xy1.x;
                    bbox.xy1.y = pPin.bBox.xy1.y;
                    bbox.xy2.x = pPin.bBox.xy2.x;
                    bbox.xy2.y = pPin.bBox.xy2.y;

                    Extract.orBoundBox(pInst.bBox, bbox);
                } else {
                    pPin.bBox.xy1.x = bbox.xy1.x;
                    pPin.bBox.xy1.y = bbox.xy1.y;
                    pPin.bBox.xy2.x = bbox.xy2.x;
                    pPin.bBox.xy2.y = bbox.xy2.y;
                }
            }


            // Rectangles only pass their stored boxes, while polygons and paths are recomputed
            // from their points before joining the instance box.
            for (int j = 0; j < pInst.lRectangle.Count; j++) {
                dbRectangle pRectangle = (dbRectangle)pInst.lRectangle[j];
                boundRectangle(pRectangle, pInst.bBox);
            }
            for (int j = 0; j < pInst.lPolygon.Count; j++) {
                dbPolygon pPolygon = (dbPolygon)pInst.lPolygon[j];
                boundPolygon(pPolygon, pInst.bBox);
            }
            for (int j = 0; j < pInst.lPath.Count; j++) {
                dbPath pPath = (dbPath)pInst.lPath[j];
                boundPath(pPath, pInst.bBox);
            }

            // An all-zero parent is treated as not yet set and is seeded from the instance box
            // before Extract.orBoundBox runs, so its zeros take no part. A parent that really
            // spans (0,0)-(0,0) is handled the same way.
            if (parent.xy1.x == 0 && parent.xy1.y == 0 && parent.xy2.x == 0 && parent.xy2.y == 0) {
                parent.xy1.x = pInst.bBox.xy1.x;
                parent.xy1.y = pInst.bBox.xy1.y;
                parent.xy2.x = pInst.bBox.xy2.x;
                parent.xy2.y = pInst.bBox.xy2.y;

            }

            Extract.orBoundBox(parent, pInst.bBox);

        }

        /// <summary>
        /// Resets the layer box and then passes its rectangles, polygons, paths and arcs with it.
        /// Arcs whose aType is 2 are skipped. The result is passed with parent when one is given.
        /// </summary>
        public static void boundLayer(dbLayer pLayer, Pair parent) {
            // Unlike the point-seeded boxes elsewhere, the layer box starts at (0,0)-(0,0) before
            // any shape is added.
            pLayer.bBox.xy1.x = 0;
            pLayer.bBox.xy1.y = 0;
            pLayer.bBox.xy2.x = 0;
            pLayer.bBox.xy2.y = 0;


            bool bAssigned = false;

            for (int j = 0; j < pLayer.lRectangle.Count; j++) {
                dbRectangle pRectangle = (dbRectangle)pLayer.lRectangle[j];
                boundRectangle(pRectangle, pLayer.bBox);
            }
            for (int j = 0; j < pLayer.lPolygon.Count; j++) {
                dbPolygon pPolygon = (dbPolygon)pLayer.lPolygon[j];
                boundPolygon(pPolygon, pLayer.bBox);
            }
            for (int j = 0; j < pLayer.lPath.Count; j++) {
                dbPath pPath = (dbPath)pLayer.lPath[j];
                boundPath(pPath, pLayer.bBox);
            }
            for (int j = 0; j < pLayer.lArc.Count; j++) {
                dbArc pArc = (dbArc)pLayer.lArc[j];
                if (pArc.aType != 2)
                    boundArc(pArc, pLayer.bBox);
            }
            for (int j = 0; j < pLayer.lPath.Count; j++) {
                dbPath pPath = (dbPath)pLayer.lPath[j];
                boundPath(pPath, pLayer.bBox);
            }

            if (parent is not null)
                Extract.orBoundBox(parent, pLayer.bBox);
        }

        /// <summary>
        /// Fills pView.bBox from each child list in turn: shapes, labels, layers, pins and
        /// instances. The box is not reset first, so it builds on whatever it holds on entry.
        /// </summary>
        public static void boundView(dbView pView) {

            // Each path and polygon is recomputed with the view box as parent and then passed with
            // that box once more. Rectangles and arcs pass their stored boxes.
            for (int j = 0; j < pView.lPath.Count; j++) {
                dbPath pPath = (dbPath)pView.lPath[j];
                boundPath(pPath, pView.bBox);
                Extract.orBoundBox(pView.bBox, pPath.bBox);
            }
            for (int j = 0; j < pView.lPolygon.Count; j++) {
                dbPolygon pPolygon = (dbPolygon)pView.lPolygon[j];
                boundPolygon(pPolygon, pView.bBox);
                Extract.orBoundBox(pView.bBox, pPolygon.bBox);
            }
            for (int j = 0; j < pView.lRectangle.Count; j++) {
                dbRectangle pRectangle = (dbRectangle)pView.lRectangle[j];
                boundRectangle(pRectangle, pView.bBox);
                Extract.orBoundBox(pView.bBox, pRectangle.bBox);
            }
            for (int j = 0; j < pView.lArc.Count; j++) {
                dbArc pArc = (dbArc)pView.lArc[j];
                boundArc(pArc, pView.bBox);
                Extract.orBoundBox(pView.bBox, pArc.bBox);
            }
            // Labels are not boxed here. A label whose xy2 is still (0,0) is left out, so
            // boundLabel has to run on the labels beforehand for them to count.
            for (int j = 0; j < pView.lLabel.Count; j++) {
                dbLabel pLabel = (dbLabel)pView.lLabel[j];
                if (pLabel.bBox.xy2.x != 0 || pLabel.bBox.xy2.y != 0) {
                    Extract.orBoundBox(pView.bBox, pLabel.bBox);
                }
            }

            for (int j = 0; j < pView.lLayer.Count; j++) {
                dbLayer pLayer = (dbLayer)pView.lLayer[j];
                boundLayer(pLayer, pView.bBox);
            }
            // Pins that reference a cell read that cell's bBox, and the instances below read their
            // view's bBox the same way. Those views therefore need to be bounded before this one.
            for (int j = 0; j < pView.lPin.Count; j++) {
                dbPin pPin = (dbPin)pView.lPin[j];
                boundPort(pPin, pView);
            }
            for (int j = 0; j < pView.lInst.Count; j++) {
                dbInst pInst = (dbInst)pView.lInst[j];
                boundInstance(pInst, pView.bBox);
            }
            // A view whose box is still all zeros after every child gets a fixed box from
            // (-100,-100) to (100,100). Instances and pad-stack pins that reference this view then
            // use that box.
            if (pView.bBox.xy1.x == 0 && pView.bBox.xy1.y == 0 && pView.bBox.xy2.x == 0 && pView.bBox.xy2.y == 0) {
                pView.bBox.xy1.x = -100;
                pView.bBox.xy1.y = -100;
                pView.bBox.xy2.x = 100;
                pView.bBox.xy2.y = 100;

            }

        }

        /// <summary>
        /// Fills pView.cBox from the view's paths and rectangles only, on top of its current
        /// values. When nothing sets it, it gets the same (-100,-100)-(100,100) default.
        /// boundPadStackBoth reads this box when the view is a pin's cell.
        /// </summary>
        public static void boundCoreView(dbView pView) {

            for (int j = 0; j < pView.lPath.Count; j++) {
                dbPath pPath = (dbPath)pView.lPath[j];
                boundPath(pPath, pView.cBox);
                Extract.orBoundBox(pView.cBox, pPath.bBox);
            }
            for (int j = 0; j < pView.lRectangle.Count; j++) {
                dbRectangle pRectangle = (dbRectangle)pView.lRectangle[j];
                boundRectangle(pRectangle, pView.cBox);
                Extract.orBoundBox(pView.cBox, pRectangle.bBox);
            }
            if (pView.cBox.xy1.x == 0 && pView.cBox.xy1.y == 0 && pView.cBox.xy2.x == 0 && pView.cBox.xy2.y == 0) {
                pView.cBox.xy1.x = -100;
                pView.cBox.xy1.y = -100;
                pView.cBox.xy2.x = 100;
                pView.cBox.xy2.y = 100;

            }

        }

     }
}
