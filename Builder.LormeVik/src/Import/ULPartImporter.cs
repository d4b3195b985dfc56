using System;
using System.Collections.Generic;
using Builder.Base.Domain;

using PELVARA.Core.Models;
using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;
using Point = Builder.Base.db.Point;
using Builder.Base.db;
using Builder.Base.Logging;
using Builder.Base.Utils;

namespace Builder.LormeVik.Import
{
    /// <summary>
    /// Builds a part database entry from a library component; only the "Normal" attached symbols
    /// are read, and each one becomes its own view under a "symbols" view.
    /// </summary>
    internal class ULPartImporter
    {
        private IFactory factory;
        private ILoader loader;

        public ULPartImporter(IFactory factory, ILoader loader)
        {
            this.factory = factory;
            this.loader = loader;
        }

        /// <summary>
        /// Returns true only when a part was built and the loader accepted it; any exception is
        /// logged and reported as false rather than thrown.
        /// </summary>
        internal bool ImportPart(string partId, Component ulPart)
        {
            bool partLoaded = false;
            try
            {
                IPart markVPart = this.loadPart(partId, ulPart);
                if (markVPart != null)
                {
                    partLoaded = loader.LoadSymbolProject(markVPart, BGlobal.defaultStyle);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Caught exception while reading symbol data", ex);
            }
            return partLoaded;
        }

        // Return a populated part object from the UL part.
        public IPart loadPart(string partId, Component ulPart)
        {
            IPart markVPart = factory.CreatePart();

            dbPart dbPart = markVPart.GetDBPart();
            dbPart.ulPartGuid = partId;

            // In MarkV, each Symbol has a Name + list of Views.  
            // Each view can be a Normal symbol, DeMorgan or Custom

            // LormeVik has a list of Symbols (Name, List of ShapeObjects, List of TextObjects)
            // List of Component Pins and Symbol Pins
            // List of Attached Symbols (referenced symbol with alt type (Normal or Demorgan)

            // We are only concerned with reading in the Symbol data and not UL Component data at this time.
            // Component Data provides us with the Pin Type data.

            Symbol ulSymbol = null;
            // Every imported view hangs off this container view, so the exporter can find them all
            // under the part's first view.
            dbView symbolsView = dbView.Create(dbPart.lView, "symbols");
            symbolsView.viewType = 5;
            dbView viewType = null;
            dbPin dbPin = null;

            dbPart.name = ulPart.Name;

            // Set up ComponentPin dictionary
            Dictionary<string, ComponentPin> ulComponentPins = new Dictionary<string, ComponentPin>();
            foreach (ComponentPin componentPin in ulPart.ComponentPins)
            {
                // Keyed by pin number; if two component pins share a number, the later one wins.
                ulComponentPins[componentPin.Number] = componentPin;
            }

            foreach (AttachedSymbol ulAttachedSymbol in ulPart.AttachedSymbols)
            {
                // UL has Normal and DeMorgans as Attached Symbols.  MarkV has Views (type Symbol) that are either 
                // Normal views containing ShapeObjects that are part of the symbol or DeMorgan views that replicate
                // the views of the Normal view.

                if (ulAttachedSymbol.AltType == "Normal" && ulAttachedSymbol.ReferencedSymbol != null)
                {
                    ulSymbol = ulAttachedSymbol.ReferencedSymbol;

                    // Create 'Normal' dbView and add it to MarkV symbols(View)
                    viewType = dbView.Create(symbolsView.lView, ulAttachedSymbol.PartNumber.ToString());
                    // View type 1 marks a normal symbol view, unlike the type 5 container created
                    // above.
                    viewType.viewType = 1;

                    // This is the Symbol Name
                    viewType.assignedName = ulSymbol.Name;
                    viewType.aliasName = ulSymbol.OriginalName;

                    foreach (Pin ulPin in ulSymbol.Pins)
                    {
                        // The pin origin is still in library coordinates here; it is shifted once
                        // the symbol's bounding box is known.
                        dbPin = dbPin.Create(viewType.lPin);

                        copy(ulPin.OriginPoint, dbPin.origin);

                        // The pin's stroke runs PinLength from its origin along its rotation; the
                        // exporter reads the length back from it.
                        dbPath pinPath = dbPath.Create(dbPin.lPath);
                        copy(ulPin.OriginPoint, dbPoints.Create(pinPath.lPoints).xy);
                        Point pinEnd = dbPoints.Create(pinPath.lPoints).xy;
                        pinEnd.x = dbPin.origin.x + (int)Math.Round(ulPin.PinLength * Math.Cos(ulPin.Rotate * Math.PI / 180));
                        pinEnd.y = dbPin.origin.y + (int)Math.Round(ulPin.PinLength * Math.Sin(ulPin.Rotate * Math.PI / 180));

                        // The Pin names are listed out as the location/physical pin number
                        // rather than the Designator which is App IC level pin number
                        dbPin.pinNumber = ulPin.Designator.Name;
                        dbPin.pinName = ulPin.Name.Name;
                        dbPin.pinText = ulPin.PinText;
                        // The library pin number is kept as the sequence, and the exporter writes
                        // it back unchanged.
                        dbPin.sequence = ulPin.PinNumber;

                        // Rotation should be a multiple of 90deg or 0deg
                        dbPin.rotation = ulPin.Rotate;
                        // Only 0, 90, 180 and 270 map to a side (1, 2, 3 and 4); any other
                        // rotation gives side 0.
                        dbPin.side = getPinSide(dbPin.rotation);

                        // symbol count for pin is the view part number
                        dbPin.symbol = ulAttachedSymbol.PartNumber;

                        // Regular pins
                        dbPin.pinType = 0;

                        // Set pin direction for MarkV dbPin
                        // <ul-component-pin number = "63" type = "Input" mode = "Analog" />
                        // <pin designator = "P3" designator-x = "44.0000" designator-y = "-125.0000" designator-rotation = "180.0" 
                        // element= "Port_R5" rotate = "180.0" reference = "3" slot = "0" x = "30.0000" y = "-120.0000" type = "0" / >
                        if (ulComponentPins.ContainsKey(dbPin.pinNumber))
                        {
                            // Pins with no matching component pin keep the direction that
                            // dbPin.Create gave them.
                            ComponentPin ulComponentPin = ulComponentPins[dbPin.pinNumber];

                            // Port Type Mapping:
                            // Input = Input, I/O or Output = Bidir and Power or Power Ground or Unknown type = Unused (Opaque boundary)
                            // Decision to leave opaque.
                            dbPin.direction = Builder.Base.Def.PinDirection.deriveDirectionFromString(ulComponentPin.PinType);
                        }
                    }

                    // Create SymbolObjects
                    foreach (ULShapeObject shape in ulSymbol.ShapeObjects)
                    {
                        if (shape == null) continue;

                        if (shape is Line)
                        {
                            Line ulLine = (Line)shape;
                            // Each line becomes a two-point path; the bounding box and shift loops
                            // below read exactly points 0 and 1.
                            dbPath dbLine = dbPath.Create(viewType.lPath);

                            // two points required
                            dbPoints point1 = dbPoints.Create(dbLine.lPoints);
                            dbPoints point2 = dbPoints.Create(dbLine.lPoints);

                            // Set Origin of polyline (first point)
                            copy(ulLine.OriginPoint, point1.xy);

                            // Set End Point of polyline (second point)
                            copy(ulLine.EndPoint, point2.xy);

                        }
                        else if (shape is Arc)
                        {
                            Arc ulArc = (Arc)shape;
                            dbArc dbArc = dbArc.Create(viewType.lArc);

                            // UL has positive starting angle on counter-clock wise
                            // MarkV has positive starting angle on clockwise
                            dbArc.startAngle = (int)ulArc.StartAngle;

                            // The stop angle is start plus sweep, so a 90 start with a 180 sweep
                            // gives 270; the angles are truncated to whole degrees first.
                            dbArc.stopAngle = dbArc.startAngle + (int)ulArc.SweepAngle;

                            Rectangle ulRectangle = ulArc.BoundingRect();

                            Pair mVPair = dbArc.bBox;

                            // MarkV and UL have pairs in the opposite orders (x1,y1),(x2,y2) or (y2,x2),(y1,x1)
                            copy(ulRectangle.Origin, mVPair.xy1);
                            // Both corners are copied as they come, so the arc's box keeps
                            // whatever corner order the library rectangle has.
                            copy(ulRectangle.EndPoint, mVPair.xy2);

                            dbArc.width = (int)ulArc.Width;
                        }
                        else if (shape is PELVARA.Core.Models.Shapes.Polygon)
                        {
                            PELVARA.Core.Models.Shapes.Polygon ulPolygon = (PELVARA.Core.Models.Shapes.Polygon)shape;
                            dbPolygon mvPolygon = dbPolygon.Create(viewType.lPolygon);

                            foreach (PELVARA.Core.Models.Shapes.Point ulPoint in ulPolygon.Points)
                            {
                                Point mVPoint = new Point();
                                this.copy(ulPoint, mVPoint);
                                mvPolygon.lPoints.Add(mVPoint);
                            }

                            // Line Width
                            mvPolygon.width = (int)ulPolygon.Width;
                        }
                    }

                    // The box is built only from lines, arcs and polygons; pins and text do not
                    // widen it.
                    Pair boundBox = new Pair();

                    foreach (dbPath db in viewType.lPath)
                    {
                        dbPoints point = (dbPoints)db.lPoints[0];
                        Extract.orBoundBox(boundBox, point.xy.x, point.xy.y);
                        point = (dbPoints)db.lPoints[1];
                        Extract.orBoundBox(boundBox, point.xy.x, point.xy.y);
                    }

                    foreach (dbArc db in viewType.lArc)
                    {
                        Extract.orBoundBox(boundBox, db.bBox.xy1.x, db.bBox.xy1.y);
                        Extract.orBoundBox(boundBox, db.bBox.xy2.x, db.bBox.xy2.y);
                    }

                    foreach (dbPolygon db in viewType.lPolygon)
                    {
                        foreach (Point point in db.lPoints)
                        {
                            Extract.orBoundBox(boundBox, point.x, point.y);
                        }
                    }

                    // The origin is the left x of the box and the y of its second corner, so every
                    // shape and pin is moved by the same offset. For example, a box from (10, 40)
                    // to (50, -20) moves everything by (-10, +20).
                    int originX = boundBox.xy1.x;
                    int originY = boundBox.xy2.y;

                    // normalize origin for symbols and displace pins
                    foreach (dbPin db in viewType.lPin)
                    {
                        // Pins must be shifted by the same offset as the shapes, or they come
                        // apart from the outline.
                        db.origin.x -= originX;
                        db.origin.y -= originY;
                        foreach (dbPath pinPath in db.lPath)
                        {
                            foreach (dbPoints point in pinPath.lPoints)
                            {
                                point.xy.x -= originX;
                                point.xy.y -= originY;
                            }
                        }
                    }

                    // shift size geometries
                    foreach (dbPath db in viewType.lPath)
                    {
                        dbPoints point = (dbPoints)db.lPoints[0];
                        point.xy.x -= originX;
                        point.xy.y -= originY;
                        point = (dbPoints)db.lPoints[1];
                        point.xy.x -= originX;
                        point.xy.y -= originY;
                    }

                    // Nothing in this import adds rectangles, so this list stays empty for newly
                    // imported views.
                    foreach (dbRectangle db in viewType.lRectangle)
                    {
                        db.bBox.xy1.x -= originX;
                        db.bBox.xy1.y -= originY;
                        db.bBox.xy2.x -= originX;
                        db.bBox.xy2.y -= originY;
                    }

                    foreach (dbArc db in viewType.lArc)
                    {
                        db.bBox.xy1.x -= originX;
                        db.bBox.xy1.y -= originY;
                        db.bBox.xy2.x -= originX;
                        db.bBox.xy2.y -= originY;
                    }

                    // shift size geometries, already aligned to path upper left
                    foreach (dbPolygon db in viewType.lPolygon)
                    {
                        foreach (Point point in db.lPoints)
                        {
                            point.x -= originX;
                            point.y -= originY;
                        }

                    }

                    // This runs after the shift so the view's stored bounds use the normalized
                    // coordinates.
                    Boundary.boundView(viewType);

                    // Text is added after the shift, so its positions are not moved by the origin
                    // offset.
                    foreach (ULTextObject textObject in ulSymbol.TextObjects)
                    {
                        if (textObject == null)
                            continue;

                        if (textObject is AttributeItem)
                        {
                            AttributeItem ulAttributeItem = (AttributeItem)textObject;

                            dbProperty dbProperty = dbProperty.Create(viewType.lProperty, ulAttributeItem.AttributePair.Key);

                            dbProperty.value = ulAttributeItem.AttributePair.Value;
                            // Visible maps to 0 and hidden to 3; the exporter treats only 0 as
                            // visible.
                            dbProperty.visibility = ulAttributeItem.IsVisible ? 0 : 3;

                            // This justification sets the label anchor point when used in a view
                            dbProperty.justify = Builder.Base.Def.Justify.getAdjustedJustify(Builder.Base.Def.Justify.getCode(ulAttributeItem.Alignment.ToString()));
                            dbProperty.font = ulAttributeItem.TextStyleRef.FontFamily;
                            dbProperty.height = (int)ulAttributeItem.TextStyleRef.FontHeight;
                        }
                    }

                    // The part number is part of the attached symbol, the part name is only the base name for the symbol.  The attached symbol or view contains the settable properties
                    foreach (AttributeItem ulAttributeItem in ulPart.AttributeItems)
                    {
                        dbProperty dbProperty = dbProperty.Create(viewType.lProperty, ulAttributeItem.AttributePair.Key);

                        dbProperty.value = ulAttributeItem.AttributePair.Value;
                        dbProperty.visibility = ulAttributeItem.IsVisible ? 0 : 3;

                        // This justification sets the label anchor point when used in a view
                        dbProperty.justify = Builder.Base.Def.Justify.getAdjustedJustify(Builder.Base.Def.Justify.getCode(ulAttributeItem.Alignment.ToString()));
                        dbProperty.font = ulAttributeItem.TextStyleRef.FontFamily;
                        dbProperty.height = (int)ulAttributeItem.TextStyleRef.FontHeight;
                    }

                }
            }

            return markVPart;
        }

        /// <summary>
        /// Side codes: 0° is 1, 90° is 2, 180° is 3 and 270° is 4. The exporter's getRotation
        /// reverses this mapping.
        /// </summary>
        int getPinSide(int rotation)
        {
            if (rotation == 0) return 1;
            if (rotation == 180) return 3;
            if (rotation == 90) return 2;
            if (rotation == 270) return 4;
            return 0;
        }

        /// <summary>
        /// Library coordinates are doubles and are truncated toward zero, so 12.7 becomes 12 and
        /// -12.7 becomes -12.
        /// </summary>
        void copy(PELVARA.Core.Models.Shapes.Point from, Point to)
        {
            to.x = (int)from.X;
            to.y = (int)from.Y;
        }
    }
}
