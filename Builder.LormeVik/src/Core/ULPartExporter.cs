/*
 * Exports a stored part back into a library fetched from the UL API. The library is looked up by
 * the part's saved GUID and its Normal attached symbols are removed. One new symbol is then built
 * and attached for each child view of the part's first view, from that view's pins, paths,
 * rectangles and properties. Component pins take their names and pin types from the rebuilt
 * symbols and the stored pins. The updated library is written to the export directory as an XLR
 * text file and as a BXL file converted from the same text. Text styles are shared across all
 * views through one map, so each style is added to the library only once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using PELVARA.Core.IO;
using PELVARA.Core.IO.BXL;
using PELVARA.Core.IO.XLR;
using PELVARA.Core.Models;
using Line = PELVARA.Core.Models.Shapes.Line;
using Component = PELVARA.Core.Models.Component;

using Builder.Base.db;

using Builder.Base.Def;
using Builder.Base.Utils;

using Builder.Base.Domain;

using Builder.LormeVik.Config;

namespace Builder.LormeVik.Core
{
    public class ULPartExporter
    {
        private ULApiService ulApiService;
        /// <summary>
        /// Read only when the files are written, so SetExportDirectory must be called before
        /// exportPart for the new directory to apply to that export.
        /// </summary>
        private string exportDir;
        private IPart part;

        public ULPartExporter(ULApiService ulApiService, string exportDir, IPart part)
        {
            this.ulApiService = ulApiService;
            this.exportDir = exportDir;
            this.part = part;
        }

        public void SetExportDirectory(string exportDir)
        {
            this.exportDir = exportDir;
        }

        /// <summary>
        /// Returns false only when the API yields no library. Once a library is found, the result
        /// comes from writeBxl, which returns true or throws.
        /// </summary>
        public async Task<bool> exportPart()
        {
            dbPart pPart = part.GetDBPart();

            bool exported = false;

            string partUid = pPart.ulPartGuid; // FullLormeVikPartNumber
            // new Guid throws FormatException if the stored GUID string is malformed.
            Library ulLib = await ulApiService.GetULLibrary(new Guid(partUid));
            
            if (ulLib != null)
            {
                // Only the first component is updated, and First throws if the library has no
                // components.
                Component ulComp = ulLib.Components.Values.First();

                List<AttachedSymbol> normalSymbols = new List<AttachedSymbol>();
                
                // Temporarily remove normal symbols before updating them
                foreach (var s in ulComp.AttachedSymbols)
                {
                    if (s.AltType == "Normal")
                    {
                        normalSymbols.Add(s);
                    }                   
                }

                // Removal runs in a second loop so the attached-symbol collection is not changed
                // while it is being enumerated. The key is upper-cased to match the key
                // CreateUlSymbol stores symbols under.
                foreach (AttachedSymbol s in normalSymbols)
                {
                    ulLib.Symbols.Remove(s.ReferencedSymbol.Name.ToUpper());
                    ulComp.AttachedSymbols.Remove(s);
                }

                Dictionary<string, TextStyle> textStyleMap = new Dictionary<string, TextStyle>();
                // CreateUlSymbol looks this style up by name for pin names and designators, so it
                // must be in the map before the first call.
                TextStyle tstyle = new TextStyle("lbFont");
                textStyleMap[tstyle.Name] = tstyle;
                ulLib.AddTextStyle(tstyle);

                // Shared across all views, so a pin number repeated in a later view overrides the
                // earlier entry when pin types are set below.
                Dictionary<string, dbPin> dbPinMap = new Dictionary<string, dbPin>();

                // Update Normal Symbols
                dbView topView = (dbView)pPart.lView[0];
                foreach (dbView pView in topView.lView)
                {
                    // Designator -> "1", Name -> "A", "1"
                    // <pin-name x = "15.0000" y = "-120.0000" reference="3" element="Port_R5" slot="0" rotate="180.0"/>
                    // <pin-designator x = "15.0000" y = "-120.0000" reference="3" element="Port_R5" slot="0" rotate="180.0"/>
                    // Identical to:
                    // <pin designator = "1" designator - x = "15.0000" designator - y = "-120.0000" designator - rotation = "180.0" element = "Port_R5" name = "A" name - x = "15.0000" name - y = "-120.0000" name - rotation = "180.0" rotate = "180.0" reference = "3" slot = "0" x = "30.0000" y = "-120.0000" type = "0" />

                    Symbol ulSym = CreateUlSymbol(pView, ulLib, textStyleMap);

                    // Update ComponentPin designators and names
                    foreach (dbPin p in pView.lPin)
                    {
                        dbPinMap[p.pinNumber] = p;
                    }

                    // Keyed by designator, which CreateUlSymbol fills from the stored pin number,
                    // so keys match component pin numbers.
                    Dictionary<string, Pin> pinMap = new Dictionary<string, Pin>();
                    foreach (Pin p in ulSym.Pins)
                    {
                        pinMap[p.Designator.Name] = p;
                    }
                    
                    foreach(var p in ulComp.ComponentPins)
                    {
                        // Component pins with no matching designator or stored pin keep their
                        // current name or type.
                        if (pinMap.ContainsKey(p.Number))
                        {
                            Pin pin = pinMap[p.Number];
                            if (pin != null)
                            {
                                p.Name = pin.Name.Name;
                            }
                        }
                        if (dbPinMap.ContainsKey(p.Number))
                        {
                            dbPin dpin = dbPinMap[p.Number];
                            if (dpin != null)
                            {
                                p.PinType = Builder.Base.Def.PinDirection.getCode(dpin.direction);
                            }
                        }
                    }

                    AttachedSymbol asym = new AttachedSymbol();
                    asym.AltType = "Normal";
                    asym.ReferencedSymbol = ulSym;
                    // The importer names each view after the attached symbol's PartNumber, which
                    // restores it here. A non-numeric view name makes Convert.ToInt32 throw
                    // FormatException.
                    asym.PartNumber = Convert.ToInt32(pView.name);
                    ulComp.AttachedSymbols.Add(asym);
                }
                exported = writeBxl(ulLib);
            }
            return exported;
        }

        /// <summary>
        /// Builds one symbol from a view and registers it in the library under its upper-cased
        /// name, replacing any symbol already under that key.
        /// </summary>
        private Symbol CreateUlSymbol(dbView pView, Library ulLib, Dictionary<string, TextStyle> textStyleMap)
        {
            TextStyle textStyle = textStyleMap["lbFont"];
            // The importer stored the symbol name as the view's assigned name and the original name
            // as its alias.
            Symbol ulSym = new Symbol(pView.assignedName);
            ulSym.OriginalName = pView.aliasName;
            foreach (dbPin pPin in pView.lPin)
            {
                // Create Pin
                Pin pin = new Pin();

                // Set PinName
                pin.Name = new PinName(textStyle);
                pin.Name.Name = pPin.pinName;
                foreach (dbLabel dbLab in pPin.lLabel)
                {
                    // Only the first label of type 20 positions the pin name. With none, the name
                    // keeps whatever origin it was constructed with.
                    if (dbLab.labelType == 20)
                    {
                        pin.Name.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)dbLab.origin.x, (double)dbLab.origin.y);
                        break;
                    }
                }

                // Set Designator
                pin.Designator = new PinDesignator(textStyle);
                foreach(dbProperty dbPinPart in pPin.lProperty)
                {
                    // Likewise only the first property of type 21 positions the designator.
                    if(dbPinPart.labelType == 21)
                    {
                        pin.Designator.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)dbPinPart.origin.x, (double)dbPinPart.origin.y);
                        break;
                    }
                }

                // The pin number is written back as the designator as it stands, "P3" included.
                pin.Designator.Name = pPin.pinNumber;

                // sequence carries the symbol pin number, while the designator above takes
                // pinNumber.
                pin.PinNumber = pPin.sequence;
                pin.OriginPoint = getOrigin(pPin);
                pin.Rotate = getRotation(pPin.side);
                pin.PinLength = getLength(pPin);
                pin.IsVisible = true;
                pin.IsFlipped = false;
                pin.PinText = pPin.pinText;
                ulSym.Pins.Add(pin);
            }

            foreach(dbPath p in pView.lPath)
            {
                Line line = new Line();
                // Each path needs at least two points. Only the first two become the line,
                // matching the two-point paths the importer creates.
                dbPoints point = (dbPoints)p.lPoints[0];
                line.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)point.xy.x, (double)point.xy.y);
                point = (dbPoints)p.lPoints[1];
                line.EndPoint = new PELVARA.Core.Models.Shapes.Point((double)point.xy.x, (double)point.xy.y);
                ulSym.ShapeObjects.Add(line);
            }

            foreach (dbRectangle r in pView.lRectangle)
            {
                // Rectangles are comprised of 4 lines.
                Pair pair = r.bBox;
                // The four lines form a closed loop. For a box (0,0)-(10,5), they run
                // (0,0)->(0,5)->(10,5)->(10,0)->(0,0).
                Line line = new Line();
                line.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy1.x, (double)pair.xy1.y);
                line.EndPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy1.x, (double)pair.xy2.y);
                ulSym.ShapeObjects.Add(line);

                line = new Line();
                line.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy1.x, (double)pair.xy2.y);
                line.EndPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy2.x, (double)pair.xy2.y);
                ulSym.ShapeObjects.Add(line);

                line = new Line();
                line.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy2.x, (double)pair.xy2.y);
                line.EndPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy2.x, (double)pair.xy1.y);
                ulSym.ShapeObjects.Add(line);

                line = new Line();
                line.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy2.x, (double)pair.xy1.y);
                line.EndPoint = new PELVARA.Core.Models.Shapes.Point((double)pair.xy1.x, (double)pair.xy1.y);
                ulSym.ShapeObjects.Add(line);
            }

            foreach(dbProperty dbProp in pView.lProperty)
            {
                // Font "Arial" with height 10 gives "lb_Arial10". Properties with the same font
                // and height reuse one style across all views.
                string styleName = $"lb_{dbProp.font}{dbProp.height}";
                TextStyle style;
                
                if (!textStyleMap.ContainsKey(styleName))
                {
                    style = new TextStyle(styleName);
                    style.FontFamily = dbProp.font;
                    style.FontHeight = (double)dbProp.height;
                    textStyleMap[styleName] = style;
                    ulLib.AddTextStyle(style);
                }

                style = textStyleMap[styleName];
                
                AttributeItem attr = new AttributeItem(style);
                attr.AttributePair = new KeyValuePair<string, string>(dbProp.name, dbProp.value);
                // The importer writes 0 for visible and 3 for hidden, so only 0 is shown.
                attr.IsVisible = dbProp.visibility == 0;
                attr.OriginPoint = new PELVARA.Core.Models.Shapes.Point((double)dbProp.origin.x, (double)dbProp.origin.y);

                PELVARA.Core.Models.Enums.Alignment alignment;
                // If the justify code is not an Alignment name, the attribute keeps its default
                // alignment.
                if(Enum.TryParse(Justify.getCode(dbProp.justify), out alignment))
                {
                    attr.Alignment = alignment;
                }
                
                ulSym.TextObjects.Add(attr);
            }

            ulLib.Symbols[ulSym.Name.ToUpper()] = ulSym;

            return ulSym;
        }

        private int getLength(dbPin pPin)
        {
            // Uses the pin's first path, the stroke the importer builds from the origin along the
            // rotation. For an axis-aligned pin, one of dx or dy is zero: dx 0 and dy -30 gives
            // length 30. Any pin with a non-zero dx returns |dx|.
            dbPath pPath = (dbPath)pPin.lPath[0];
            Point p1 = ((dbPoints)pPath.lPoints[0]).xy;
            Point p2 = ((dbPoints)pPath.lPoints[1]).xy;
            int dx, dy;
            dx = Util.DX(p1, p2);
            dy = Util.DY(p1, p2);
            return (dx == 0 ? Math.Abs(dy) : Math.Abs(dx));
        }
        private int getRotation(int side)
        {
            // Inverse of the importer's getPinSide: sides 1, 2, 3 and 4 give 0, 90, 180 and 270
            // degrees. Side 0 or any other value falls back to 0.
            switch (side)
            {
                case 1:
                    return 0;
                case 3:
                    return 180;
                case 2:
                    return 90;
                case 4:
                    return 270;
                default:
                    return 0;
            }
        }

        private PELVARA.Core.Models.Shapes.Point getOrigin(Builder.Base.db.dbPin pPin)
        {
            // The pin origin shouldn't move from it's original position when rotated since the
            // shifting ball point is located on the inner side of the pin
            Point org = new Point();

            // All four sides take the pin origin unchanged. Any other side value returns the
            // coordinates of a freshly constructed Point instead.
            switch (pPin.side)
            {
                case 1:
                    org = pPin.origin;
                    break;
                case 3:
                    org = pPin.origin;
                    break;
                case 2:
                    org = pPin.origin;
                    break;
                case 4:
                    org = pPin.origin;
                    break;
            }
            return new PELVARA.Core.Models.Shapes.Point((double)org.x, (double)org.y);
        }

        private bool writeBxl(PELVARA.Core.Models.Library ulLib)
        {
            // The base name is the first component's key, so the output is KEY.xlr and KEY.bxl in
            // the export directory. Existing files of those names are overwritten.
            var xlrOutFileName = exportDir + Path.DirectorySeparatorChar + ulLib.Components.First().Key;

            XLRWriter writer = new XLRWriter();
            writer.Write(ulLib);
            using (StreamWriter sw = new StreamWriter($"{xlrOutFileName}.xlr"))
            {
                sw.WriteLine(writer.Output);
            }

            BXLWriter bxlWriter = new BXLWriter();
            // The BXL bytes are produced from the XLR text, so the XLR writer must run first.
            byte[] bytes = bxlWriter.Write(writer.Output);
            string bxlOutFileName = $"{xlrOutFileName}.bxl";
            File.WriteAllBytes(bxlOutFileName, bytes);

            // I/O failures surface as exceptions, so this never returns false.
            return true;
        }
    }
}
