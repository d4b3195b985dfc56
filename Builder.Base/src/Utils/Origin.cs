/*
 * Moves a view and everything it holds by one integer shift, so that a chosen anchor point lands
 * at the origin less the given offset. It also records a shape-center origin on a pack.
 * setOriginView is the main entry point: it reads the anchor from the view's bounding box or from
 * its pins, turns it into a shift, and hands that same shift to helpers for layers, pins, wires,
 * wire segments, shapes, labels and properties. Each helper adds the shift in place to the
 * coordinates it owns and walks down into child lists. CalculateOriginToShapeCenter writes only to
 * the pack and leaves all geometry where it is.
 */
using Builder.Base.db;

namespace Builder.Base.Utils
{
    /// <summary>
    /// Stateless static helpers; each adds xoff and yoff to the coordinate fields of one kind of
    /// database object.
    /// </summary>
    public class Origin
    {
        /// <summary>
        /// Moves the single xy coordinate of one point entry; paths, polygons and wire segments all
        /// send their vertices through here.
        /// </summary>
        static void setOriginPoints(dbPoints pPoints, int xoff, int yoff)
        {
            pPoints.xy.x = pPoints.xy.x + xoff;
            pPoints.xy.y = pPoints.xy.y + yoff;
        }

        /// <summary>
        /// Shifts each vertex in lPoints; an empty list leaves the path unchanged.
        /// </summary>
        public static void setOriginPath(dbPath pPath, int xoff, int yoff)
        {
            dbPoints pPoints;

            for (int j = 0; j < pPath.lPoints.Count; j++)
            {
                pPoints = (dbPoints)pPath.lPoints[j];
                setOriginPoints(pPoints, xoff, yoff);
            }
        }

        /// <summary>
        /// Same per-vertex shift as setOriginPath, applied to a polygon's point list.
        /// </summary>
        static void setOriginPolygon(dbPolygon pPolygon, int xoff, int yoff)
        {
            dbPoints pPoints;

            for (int j = 0; j < pPolygon.lPoints.Count; j++)
            {
                pPoints = (dbPoints)pPolygon.lPoints[j];
                setOriginPoints(pPoints, xoff, yoff);
            }
        }

        /// <summary>
        /// An arc is moved by shifting both corners of its bounding box, so the box keeps its width
        /// and height; a box (0,0)-(20,10) with offset (5,-5) becomes (5,-5)-(25,5).
        /// </summary>
        public static void setOriginArc(dbArc pArc, int xoff, int yoff)
        {
            pArc.bBox.xy1.x = pArc.bBox.xy1.x + xoff;
            pArc.bBox.xy1.y = pArc.bBox.xy1.y + yoff;
            pArc.bBox.xy2.x = pArc.bBox.xy2.x + xoff;
            pArc.bBox.xy2.y = pArc.bBox.xy2.y + yoff;
        }

        /// <summary>
        /// Both corners get the same offset, so width and height are unchanged.
        /// </summary>
        static void setOriginRectangle(dbRectangle pRectangle, int xoff, int yoff)
        {
            pRectangle.bBox.xy1.x = pRectangle.bBox.xy1.x + xoff;
            pRectangle.bBox.xy1.y = pRectangle.bBox.xy1.y + yoff;
            pRectangle.bBox.xy2.x = pRectangle.bBox.xy2.x + xoff;
            pRectangle.bBox.xy2.y = pRectangle.bBox.xy2.y + yoff;
        }

        /// <summary>
        /// A label has both an origin and a text box; both are shifted so they keep their position
        /// relative to each other.
        /// </summary>
        static void setOriginLabel(dbLabel pLabel, int xoff, int yoff)
        {
            pLabel.origin.x = pLabel.origin.x + xoff;
            pLabel.origin.y = pLabel.origin.y + yoff;

            pLabel.bBox.xy1.x = pLabel.bBox.xy1.x + xoff;
            pLabel.bBox.xy2.x = pLabel.bBox.xy2.x + xoff;
            pLabel.bBox.xy1.y = pLabel.bBox.xy1.y + yoff;
            pLabel.bBox.xy2.y = pLabel.bBox.xy2.y + yoff;
        }

        /// <summary>
        /// Same rule as for labels: origin and bBox move together.
        /// </summary>
        static void setOriginProperty(dbProperty pProperty, int xoff, int yoff)
        {
            pProperty.origin.x = pProperty.origin.x + xoff;
            pProperty.origin.y = pProperty.origin.y + yoff;

            pProperty.bBox.xy1.x = pProperty.bBox.xy1.x + xoff;
            pProperty.bBox.xy2.x = pProperty.bBox.xy2.x + xoff;
            pProperty.bBox.xy1.y = pProperty.bBox.xy1.y + yoff;
            pProperty.bBox.xy2.y = pProperty.bBox.xy2.y + yoff;
        }

        /// <summary>
        /// Moves the segment's text and then its vertices; the order has no effect, since each
        /// field only gets an independent addition.
        /// </summary>
        static void setOriginWireSegment(dbWireSegment pWireSegment, int xoff, int yoff)
        {
            dbLabel pLabel;
            dbProperty pProperty;

            for (int i = 0; i < pWireSegment.lLabel.Count; i++)
            {
                pLabel = (dbLabel)pWireSegment.lLabel[i];
                setOriginLabel(pLabel, xoff, yoff);
            }

            for (int j = 0; j < pWireSegment.lProperty.Count; j++)
            {
                pProperty = (dbProperty)pWireSegment.lProperty[j];
                setOriginProperty(pProperty, xoff, yoff);
            }

            for (int i = 0; i < pWireSegment.lPoints.Count; i++)
            {
                var pPoints = (dbPoints)pWireSegment.lPoints[i];
                setOriginPoints(pPoints, xoff, yoff);
            }
        }


        /// <summary>
        /// A wire holds its own labels and properties plus segments; the segments carry the
        /// vertices and are moved through setOriginWireSegment.
        /// </summary>
        static void setOriginWire(dbWire pWire, int xoff, int yoff)
        {
            dbLabel pLabel;
            dbProperty pProperty;

            for (int i = 0; i < pWire.lLabel.Count; i++)
            {
                pLabel = (dbLabel)pWire.lLabel[i];
                setOriginLabel(pLabel, xoff, yoff);
            }
            for (int j = 0; j < pWire.lProperty.Count; j++)
            {
                pProperty = (dbProperty)pWire.lProperty[j];
                setOriginProperty(pProperty, xoff, yoff);
            }
            for (int i = 0; i < pWire.lWireSegment.Count; i++)
            {
                var pWireSegment = (dbWireSegment)pWire.lWireSegment[i];
                setOriginWireSegment(pWireSegment, xoff, yoff);
            }
        }

        /// <summary>
        /// Moves a pin as a whole: its origin and hotSpot, its drawn shapes, its text and its
        /// wires. Pins in pPin.lPin are not visited here; setOriginView walks them.
        /// </summary>
        static void setOriginPin(dbPin pPin, int xoff, int yoff)
        {
            // hotSpot moves with origin, so the distance between them stays the same; FIRST_PIN
            // anchoring in setOriginView reads hotSpot.
            pPin.origin.x = pPin.origin.x + xoff;
            pPin.origin.y = pPin.origin.y + yoff;
            pPin.hotSpot.x = pPin.hotSpot.x + xoff;
            pPin.hotSpot.y = pPin.hotSpot.y + yoff;

            dbRectangle pRectangle;
            dbPath pPath;
            dbPolygon pPolygon;
            dbArc pArc;
            dbLabel pLabel;
            dbProperty pProperty;

            for (int i = 0; i < pPin.lRectangle.Count; i++)
            {
                pRectangle = (dbRectangle)pPin.lRectangle[i];
                setOriginRectangle(pRectangle, xoff, yoff);
            }
            for (int j = 0; j < pPin.lPath.Count; j++)
            {
                pPath = (dbPath)pPin.lPath[j];
                setOriginPath(pPath, xoff, yoff);
            }
            for (int j = 0; j < pPin.lPolygon.Count; j++)
            {
                pPolygon = (dbPolygon)pPin.lPolygon[j];
                setOriginPolygon(pPolygon, xoff, yoff);
            }
            for (int j = 0; j < pPin.lArc.Count; j++)
            {
                pArc = (dbArc)pPin.lArc[j];
                setOriginArc(pArc, xoff, yoff);
            }
            for (int i = 0; i < pPin.lLabel.Count; i++)
            {
                pLabel = (dbLabel)pPin.lLabel[i];
                setOriginLabel(pLabel, xoff, yoff);
            }
            for (int i = 0; i < pPin.lProperty.Count; i++)
            {
                pProperty = (dbProperty)pPin.lProperty[i];
                setOriginProperty(pProperty, xoff, yoff);
            }
            for (int i = 0; i < pPin.lWire.Count; i++)
            {
                var pWire = (dbWire)pPin.lWire[i];
                setOriginWire(pWire, xoff, yoff);
            }
        }

        /// <summary>
        /// A layer is treated as a container here: only its child shape and text lists are shifted.
        /// </summary>
        static void setOriginLayer(dbLayer pLayer, int xoff, int yoff)
        {
            dbRectangle pRectangle;
            dbPath pPath;
            dbPolygon pPolygon;
            dbArc pArc;
            dbLabel pLabel;
            dbProperty pProperty;

            for (int i = 0; i < pLayer.lRectangle.Count; i++)
            {
                pRectangle = (dbRectangle)pLayer.lRectangle[i];
                setOriginRectangle(pRectangle, xoff, yoff);
            }
            for (int j = 0; j < pLayer.lPath.Count; j++)
            {
                pPath = (dbPath)pLayer.lPath[j];
                setOriginPath(pPath, xoff, yoff);
            }
            for (int j = 0; j < pLayer.lPolygon.Count; j++)
            {
                pPolygon = (dbPolygon)pLayer.lPolygon[j];
                setOriginPolygon(pPolygon, xoff, yoff);
            }
            for (int j = 0; j < pLayer.lArc.Count; j++)
            {
                pArc = (dbArc)pLayer.lArc[j];
                setOriginArc(pArc, xoff, yoff);
            }
            for (int i = 0; i < pLayer.lLabel.Count; i++)
            {
                pLabel = (dbLabel)pLayer.lLabel[i];
                setOriginLabel(pLabel, xoff, yoff);
            }
            for (int i = 0; i < pLayer.lProperty.Count; i++)
            {
                pProperty = (dbProperty)pLayer.lProperty[i];
                setOriginProperty(pProperty, xoff, yoff);
            }
        }

        /// <summary>
        /// code picks the anchor as an ORIGIN value. xoff and yoff are added to the anchor before
        /// it is negated, so after the call the anchor sits at (-xoff, -yoff). Example: anchor
        /// (100,40) with xoff 10 and yoff 0 gives a shift of (-110,-40), and the anchor moves to
        /// (-10,0).
        /// </summary>
        public static void setOriginView(dbView pView, int xoff, int yoff, int code)
        {
            dbRectangle pRectangle;
            dbPath pPath;
            dbPolygon pPolygon;
            dbArc pArc;
            dbLabel pLabel;
            dbProperty pProperty;
            dbLayer pLayer;
            dbPin pPin;

            // The anchor cases below read xy1 and xy2 straight from bBox, so bBox goes through
            // Extract.orderPair before any of them run.
            Extract.orderPair(pView.bBox);
            // Stays at (0,0) when code matches no case or FIRST_PIN finds no pins; the shift is
            // then just (-xoff, -yoff).
            int x = 0, y = 0;
            switch (code)   // spot to locate  anchor
            {
                // Example: bBox (100,40)-(300,140) with zero offsets gives a shift of (-100,-40),
                // and the box becomes (0,0)-(200,100).
                case (int)ORIGIN.LOWER_LEFT: x = pView.bBox.xy1.x; y = pView.bBox.xy1.y; break;
                // Half the width is added to the left edge and the result is snapped with
                // Grid.round. For the box above, x = 200/2+100 = 200 and y = 100/2+40 = 90.
                case (int)ORIGIN.CENTER: x = Grid.round((pView.bBox.xy2.x - pView.bBox.xy1.x) / 2 + pView.bBox.xy1.x);
                    y = Grid.round((pView.bBox.xy2.y - pView.bBox.xy1.y) / 2 + pView.bBox.xy1.y); break;
                case (int)ORIGIN.FIRST_PIN:
                    if (pView.lPin.Count > 0)
                    {
                        var pin0 = (dbPin)pView.lPin[0];
                        //pin #1 might not be left most or bottom most
                        //which one is most left most bottom most
                        for (int i = 1; i < pView.lPin.Count; i++)
                        {
                            var pin1 = (dbPin)pView.lPin[i];
                            // A strictly smaller x always wins; the check below matters only when
                            // x ties, and then the lower y wins. Pins at (0,5), (0,2) and (3,0)
                            // select (0,2).
                            if (pin1.origin.x < pin0.origin.x) pin0 = pin1;
                            if (pin1.origin.x == pin0.origin.x)
                                if (pin1.origin.y < pin0.origin.y) pin0 = pin1;
                        }
                        //using pin #1 as origin
                        x = Grid.round(pin0.hotSpot.x);
                        // Pins are chosen by comparing their origins, but the anchor taken is the
                        // chosen pin's hotSpot, rounded to the grid.
                        y = Grid.round(pin0.hotSpot.y);
                    }
                    break;
            }

            // From here on, the same x and y are passed to every helper, so the whole view moves
            // rigidly.
            x = -(x + xoff);                  // is the negative of the offset
            y = -(y + yoff);

            //view is done here now calculate the geomerty positions
            pView.bBox.xy1.x = pView.bBox.xy1.x + x;
            pView.bBox.xy1.y = pView.bBox.xy1.y + y;
            pView.bBox.xy2.x = pView.bBox.xy2.x + x;
            pView.bBox.xy2.y = pView.bBox.xy2.y + y;

            // cBox gets the same shift as bBox, so the two boxes keep their relation.
            pView.cBox.xy1.x = pView.cBox.xy1.x + x;
            pView.cBox.xy1.y = pView.cBox.xy1.y + y;
            pView.cBox.xy2.x = pView.cBox.xy2.x + x;
            pView.cBox.xy2.y = pView.cBox.xy2.y + y;

            // Only the view's direct children are handled here; the helpers walk deeper lists
            // themselves.
            for (int i = 0; i < pView.lRectangle.Count; i++)
            {
                pRectangle = (dbRectangle)pView.lRectangle[i];
                setOriginRectangle(pRectangle, x, y);
            }
            for (int j = 0; j < pView.lPath.Count; j++)
            {
                pPath = (dbPath)pView.lPath[j];
                setOriginPath(pPath, x, y);
            }
            for (int j = 0; j < pView.lPolygon.Count; j++)
            {
                pPolygon = (dbPolygon)pView.lPolygon[j];
                setOriginPolygon(pPolygon, x, y);
            }
            for (int j = 0; j < pView.lArc.Count; j++)
            {
                pArc = (dbArc)pView.lArc[j];
                setOriginArc(pArc, x, y);
            }
            for (int i = 0; i < pView.lLabel.Count; i++)
            {
                pLabel = (dbLabel)pView.lLabel[i];
                setOriginLabel(pLabel, x, y);
            }
            for (int i = 0; i < pView.lProperty.Count; i++)
            {
                pProperty = (dbProperty)pView.lProperty[i];
                setOriginProperty(pProperty, x, y);
            }
            for (int j = 0; j < pView.lLayer.Count; j++)
            {
                pLayer = (dbLayer)pView.lLayer[j];
                setOriginLayer(pLayer, x, y);
            }
            // Each top-level pin is moved, then each pin in its lPin list, one level down, since
            // setOriginPin does not walk lPin.
            for (int k = 0; k < pView.lPin.Count; k++)
            {
                pPin = (dbPin)pView.lPin[k];
                setOriginPin(pPin, x, y);
                for (int l = 0; l < pPin.lPin.Count; l++)
                {
                    var pPin1 = (dbPin)pPin.lPin[l];
                    setOriginPin(pPin1, x, y);
                }
            }
            // origin stores the shift that was applied, not the anchor position; in the LOWER_LEFT
            // example above it becomes (-100,-40).
            pView.origin.x = x;
            pView.origin.y = y;
        }

        /// <summary>
        /// Calculates envelope mid point and sets this as origin
        /// </summary>
        /// <param name="pView">Footprint view where the lbrary element view is</param>
        /// <param name="pPack">Lbrary structure for the common library element</param>
        public static void CalculateOriginToShapeCenter(dbView pView, dbPack pPack)
        {
            //https://stackoverflow.com/questions/7500282/alternative-to-c-sharp-find-method-when-input-null
            var layer = dbLayer.Find("courtyard_top", pView.lLayer);
            // When no courtyard_top layer is found, the pack is left entirely unchanged.
            if (layer != null)
            {
                // Only the layer's bBox is used to find the center; no geometry is moved, and only
                // the pack's stored origin is written.
                var center = Mathematic.center(layer.bBox);
                pPack.origin.x = center.x;
                pPack.origin.y = center.y;
                // Stored as the enum member's name, so code that reads originType compares
                // strings.
                pPack.originType = OriginType.SHAPE_CENTER.ToString();
                // Cleared because this origin is tied to the shape and not to any pin.
                pPack.origin_pin = "";
            }
        }
    }
}
