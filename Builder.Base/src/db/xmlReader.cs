/*
 * Rebuilds a tree of db objects from XML read forward-only through a single XmlTextReader. Each
 * reader_ method gets the reader on its element's start tag and an object to fill. It copies the
 * attributes it knows into fields, either as text or through Extract.MMtoDBU, Extract.string2Point
 * and Extract.string2Pair, and then reads on until that element's end tag. When it meets a
 * recognised child start tag, it creates the child from the child type's factory with the parent's
 * list and passes the reader down to the child's method, so XML nesting becomes nested calls. The
 * reader position is the only state passed between methods, and reader_Top handles the outermost
 * Top element.
 */
using Builder.Base.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Numerics;
using System.Xml;
using System.IO;

namespace Builder.Base.db
{
    /// <summary>
    /// Every member is static and the class holds no fields, so separate parses on separate
    /// XmlTextReader instances share nothing here. Within one parse, the reader's position is the
    /// whole hand-off between methods: each method leaves the reader on the end tag of the element
    /// it was called for, and the caller's next Read moves past that tag. To read a new element
    /// type, add a reader_ method of the same two-phase shape and a dispatch test in each parent's
    /// Element case.
    /// </summary>
    public class xmlReader
    {

        /// <summary>
        /// Fills a dbPinNameMapping from a PinNameMapping element, and reader_Style is its caller
        /// here. Like every reader_ method in this class, it expects the reader on the element's
        /// start tag, so that the attributes can still be reached and Read has not yet moved into
        /// the content. The method never sees its own start tag inside the loop below, because the
        /// first Read already moves past it. Only name and mapName are copied, both as plain text.
        /// </summary>
        public static void reader_PinNameMapping(XmlTextReader xml, dbPinNameMapping pPinNameMapping)
        {
            int i;
            // The bound i <= AttributeCount - 1 visits each attribute once. With two attributes i
            // takes 0 and 1. With none, the test 0 <= -1 fails at once and no field is touched. A
            // field whose attribute is absent keeps the value it had before the call, so defaults
            // come from whatever built the object.
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                // The first call moves from the element onto its first attribute, and each later
                // call moves to the next one, so xml.Name and xml.Value below describe that
                // attribute. Names are compared with case-sensitive string equality against the
                // qualified name, so mapname or a prefixed p:mapName match nothing. Unknown
                // attributes fall through every test and are dropped.
                xml.MoveToNextAttribute();
                // The tests are separate ifs rather than else-if, so each attribute is checked
                // against every name. Because the names differ, at most one assignment runs for
                // any attribute.
                if (xml.Name == "name") pPinNameMapping.name = xml.Value;
                if (xml.Name == "mapName") pPinNameMapping.mapName = xml.Value;
            }

            // Read first leaves the attribute node and moves to the node after the start tag, then
            // walks forward through everything nested inside. It returns false only at end of
            // input, so without a matching end tag the loop runs to the end of the document and
            // the method returns with the reader exhausted. Malformed XML makes Read throw
            // XmlException, which no method here catches, so it unwinds through every open reader_
            // call.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    // Only an end tag named PinNameMapping ends the method, and it leaves the
                    // reader on that tag so the caller's next Read continues with the following
                    // sibling. End tags of nested elements carry other names and just fall to
                    // break.
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PinNameMapping") { return; } break; }
                    // PinNameMapping takes no child elements: any nested element, with its
                    // attributes and content, is read past without effect. Text, whitespace,
                    // comments and other node types match neither case and are skipped as well.
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Fills a dbPartNameMapping for reader_Style in the same shape as reader_PinNameMapping.
        /// name and mapName are kept as text, and nested content is read past until the
        /// PartNameMapping end tag.
        /// </summary>
        public static void reader_PartNameMapping(XmlTextReader xml, dbPartNameMapping pPartNameMapping)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPartNameMapping.name = xml.Value;
                if (xml.Name == "mapName") pPartNameMapping.mapName = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    // The end-tag name must equal the element name exactly, because it is compared
                    // case-sensitively, just as the dispatch in reader_Style that led here was.
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PartNameMapping") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a SignalPin element for reader_Gates. name, pinNumber, gateSwap and pinSwap are
        /// stored as the raw attribute text. direction alone passes through Extract.MMtoDBU, so its
        /// field holds what that conversion returns, not the string.
        /// </summary>
        public static void reader_SignalPin(XmlTextReader xml, dbSignalPin pSignalPin)
        {
            int i;
            // Attribute order in the XML does not matter, because each name writes its own field.
            // For a SignalPin with name, pinNumber and direction, the loop runs three times and
            // the conversion happens only on the pass that meets direction.
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pSignalPin.name = xml.Value;
                if (xml.Name == "pinNumber") pSignalPin.pinNumber = xml.Value;
                if (xml.Name == "gateSwap") pSignalPin.gateSwap = xml.Value;
                if (xml.Name == "pinSwap") pSignalPin.pinSwap = xml.Value;
                // If direction is written more than once, the XML is not well-formed, and
                // XmlTextReader rejects duplicate attribute names before this loop could overwrite
                // the field.
                if (xml.Name == "direction") pSignalPin.direction = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    // SignalPin has no children, and the method ends at its end tag.
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "SignalPin") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a SignalPins element for reader_Part: the name attribute, then UniqueValue and
        /// Attribute children. This is the first reader in the class that builds child objects, and
        /// every later reader with children follows the same steps.
        /// </summary>
        public static void reader_SignalPins(XmlTextReader xml, dbSignalPins pSignalPins)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pSignalPins.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "SignalPins") { return; } break; }
                    // On a recognised child start tag, a new object is obtained from the child
                    // type's factory, which is given this object's list, and the reader, still on
                    // the child's start tag, is handed to the child's method. When that method
                    // returns, the reader sits on the child's end tag, but this iteration is
                    // already in the Element case, so that end tag is never tested against
                    // SignalPins. The next Read moves past it.
                    case XmlNodeType.Element:
                        {
                            // Each child type is created the same way at every call site in this
                            // file. Some types use the one-argument Create and others use
                            // CreateAny with a second argument, so a new call site should use the
                            // form the type already uses.
                            if (xml.Name == "UniqueValue")
                            {
                                var eAdd = dbUniqueValue.CreateAny(pSignalPins.lUniqueValue, "");
                                reader_UniqueValue(xml, eAdd);
                            }
                            // After reader_UniqueValue returns, xml.Name still reads UniqueValue,
                            // now taken from its end tag. A later test for the same name would
                            // therefore fire a second time. Every tested name appears once in each
                            // Element case of this file, which keeps one child from being
                            // dispatched twice.
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pSignalPins.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an NCPins element for reader_Part. It keeps the name attribute and collects
        /// Attribute children into lAttribute.
        /// </summary>
        public static void reader_NCPins(XmlTextReader xml, dbNCPins pNCPins)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pNCPins.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "NCPins") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // An element of any other name inside NCPins is not dispatched, but
                            // this loop still reads through its content. An Attribute found inside
                            // such an element is therefore added to this NCPins as if it were a
                            // direct child. The same holds in every reader with children.
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pNCPins.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Name element for reader_List and for Name elements nested inside another Name.
        /// name, aliasName, pinName, pinNumber, pinGroup and prefix stay as text. pinType,
        /// direction, function, msb, lsb and bitNumber go through Extract.MMtoDBU.
        /// </summary>
        public static void reader_Name(XmlTextReader xml, dbName pName)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pName.name = xml.Value;
                if (xml.Name == "aliasName") pName.aliasName = xml.Value;
                if (xml.Name == "pinName") pName.pinName = xml.Value;
                if (xml.Name == "pinNumber") pName.pinNumber = xml.Value;
                if (xml.Name == "pinGroup") pName.pinGroup = xml.Value;
                if (xml.Name == "prefix") pName.prefix = xml.Value;
                if (xml.Name == "pinType") pName.pinType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "direction") pName.direction = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "function") pName.function = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "msb") pName.msb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "lsb") pName.lsb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bitNumber") pName.bitNumber = Extract.MMtoDBU(xml.Value);
            }

            // Name may nest inside Name. Trace the input Name(a) containing Name(b) followed by
            // two end tags. The outer call dispatches at the inner start tag, and the inner call
            // returns on the first end tag, which the outer loop meets only inside its Element
            // case. The outer call then reads on and returns on the second end tag. The nested end
            // tag therefore never ends the outer element early.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Name") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // Each nested Name adds one level of recursion, so call depth follows
                            // the XML nesting depth.
                            if (xml.Name == "Name")
                            {
                                var eAdd = dbName.CreateAny(pName.lName, "");
                                reader_Name(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Key element for reader_List and for Keys nested in a Key. name, pinName,
        /// pinNumber and pinGroup are text. counter, direction and function are converted through
        /// Extract.MMtoDBU.
        /// </summary>
        public static void reader_Key(XmlTextReader xml, dbKey pKey)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pKey.name = xml.Value;
                if (xml.Name == "pinName") pKey.pinName = xml.Value;
                if (xml.Name == "pinNumber") pKey.pinNumber = xml.Value;
                if (xml.Name == "pinGroup") pKey.pinGroup = xml.Value;
                if (xml.Name == "counter") pKey.counter = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "direction") pKey.direction = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "function") pKey.function = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Key") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // Key accepts three child kinds: Value goes into lValue, Place into
                            // lPlace, and Key into lKey. A nested Key recurses through this
                            // method, and its end tag is handled the same way as a nested Name in
                            // reader_Name.
                            if (xml.Name == "Value")
                            {
                                var eAdd = dbValue.Create(pKey.lValue);
                                reader_Value(xml, eAdd);
                            }
                            if (xml.Name == "Place")
                            {
                                var eAdd = dbPlace.Create(pKey.lPlace);
                                reader_Place(xml, eAdd);
                            }
                            if (xml.Name == "Key")
                            {
                                var eAdd = dbKey.CreateAny(pKey.lKey, "");
                                reader_Key(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Copies the attributes of a Cell element into a dbCell. Cell takes no children, so its
        /// content is read past up to the Cell end tag.
        /// </summary>
        public static void reader_Cell(XmlTextReader xml, dbCell pCell)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                // Extract.string2Pair writes the two corners straight into bBox.xy1 and bBox.xy2
                // through ref arguments. C# allows only variables and fields to be passed by ref,
                // so bBox, xy1, xy2 and their x and y members must stay fields and cannot become
                // properties. The same constraint applies to every bBox, origin and point parsed
                // in this class.
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pCell.bBox.xy1.x, ref pCell.bBox.xy1.y, ref pCell.bBox.xy2.x, ref pCell.bBox.xy2.y);
                // Extract.string2Point writes origin.x and origin.y in place. If origin is absent,
                // both keep their previous values.
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pCell.origin.x, ref pCell.origin.y);
                // color, fill, mask and pinType go through Extract.MMtoDBU. padName, pinNumber,
                // function, diffPair and diffPairSocket stay as text. function is kept as text
                // here, whereas reader_Key and reader_Name convert it.
                if (xml.Name == "color") pCell.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pCell.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "mask") pCell.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pinType") pCell.pinType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "padName") pCell.padName = xml.Value;
                if (xml.Name == "pinNumber") pCell.pinNumber = xml.Value;
                if (xml.Name == "function") pCell.function = xml.Value;
                if (xml.Name == "diffPair") pCell.diffPair = xml.Value;
                if (xml.Name == "diffPairSocket") pCell.diffPairSocket = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Cell") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Inst element, called from reader_Pin, reader_View and recursively for an Inst
        /// nested inside an Inst. Eight attributes are text: name, aliasName, refDesignator, gate,
        /// designator, libName, partName and viewName. bBox is split into two corners, origin and
        /// offset are split into points, and the other eight values go through Extract.MMtoDBU.
        /// </summary>
        public static void reader_Inst(XmlTextReader xml, dbInst pInst)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pInst.name = xml.Value;
                if (xml.Name == "aliasName") pInst.aliasName = xml.Value;
                if (xml.Name == "refDesignator") pInst.refDesignator = xml.Value;
                if (xml.Name == "gate") pInst.gate = xml.Value;
                if (xml.Name == "designator") pInst.designator = xml.Value;
                if (xml.Name == "libName") pInst.libName = xml.Value;
                if (xml.Name == "partName") pInst.partName = xml.Value;
                if (xml.Name == "viewName") pInst.viewName = xml.Value;
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pInst.bBox.xy1.x, ref pInst.bBox.xy1.y, ref pInst.bBox.xy2.x, ref pInst.bBox.xy2.y);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pInst.origin.x, ref pInst.origin.y);
                // Here offset is a point with x and y. The same attribute name is a single
                // converted number in reader_Value and reader_Word.
                if (xml.Name == "offset") Extract.string2Point(xml.Value, ref pInst.offset.x, ref pInst.offset.y);
                if (xml.Name == "rotation") pInst.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "mirror") pInst.mirror = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "mask") pInst.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "status") pInst.status = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "array") pInst.array = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "msb") pInst.msb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "lsb") pInst.lsb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bitNumber") pInst.bitNumber = Extract.MMtoDBU(xml.Value);
            }

            // Ten child kinds are accepted, each into its own list on pInst. Pin and View lead to
            // reader_Pin and reader_View, which can themselves contain Inst. That makes Inst, Pin
            // and View mutually recursive, and each level still stops on its own end tag.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Inst") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pInst.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pInst.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pInst.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pInst.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pInst.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pInst.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pInst.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "Pin")
                            {
                                var eAdd = dbPin.Create(pInst.lPin);
                                reader_Pin(xml, eAdd);
                            }
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pInst.lView, "");
                                reader_View(xml, eAdd);
                            }
                            // An Inst nested in this Inst goes to pInst.lInst. The nested call
                            // consumes its own end tag, so the outer Inst ends only at the
                            // matching outer end tag.
                            if (xml.Name == "Inst")
                            {
                                var eAdd = dbInst.CreateAny(pInst.lInst, "");
                                reader_Inst(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Port element for reader_View. A Port has no name attribute and is identified by
        /// the text fields portName, aliasName and instName, alongside libName, partName and
        /// viewName. origin, hotSpot and labelOrigin are each parsed as points, and bBox as a box.
        /// </summary>
        public static void reader_Port(XmlTextReader xml, dbPort pPort)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pPort.bBox.xy1.x, ref pPort.bBox.xy1.y, ref pPort.bBox.xy2.x, ref pPort.bBox.xy2.y);
                // mask, partType, labelJustify, rotation, direction and access go through
                // Extract.MMtoDBU. Every other attribute on the line below either stays as text or
                // is a point or box.
                if (xml.Name == "mask") pPort.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "portName") pPort.portName = xml.Value;
                if (xml.Name == "aliasName") pPort.aliasName = xml.Value;
                if (xml.Name == "instName") pPort.instName = xml.Value;
                if (xml.Name == "partType") pPort.partType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pPort.origin.x, ref pPort.origin.y);
                if (xml.Name == "hotSpot") Extract.string2Point(xml.Value, ref pPort.hotSpot.x, ref pPort.hotSpot.y);
                if (xml.Name == "labelOrigin") Extract.string2Point(xml.Value, ref pPort.labelOrigin.x, ref pPort.labelOrigin.y);
                if (xml.Name == "labelJustify") pPort.labelJustify = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "rotation") pPort.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "direction") pPort.direction = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "access") pPort.access = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "libName") pPort.libName = xml.Value;
                if (xml.Name == "partName") pPort.partName = xml.Value;
                if (xml.Name == "viewName") pPort.viewName = xml.Value;
            }

            // Port has no children, and anything nested is read past up to the Port end tag.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Port") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Node element, used by reader_WireSegment, reader_Wire and reader_Pin, so one
        /// Node shape describes a connection in all three places. Seven attributes are text names:
        /// instName, refDesg, signalName, portName, pinName, pinNumber and blockName. mask and
        /// pinDirection are converted.
        /// </summary>
        public static void reader_Node(XmlTextReader xml, dbNode pNode)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pNode.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "instName") pNode.instName = xml.Value;
                if (xml.Name == "refDesg") pNode.refDesg = xml.Value;
                if (xml.Name == "signalName") pNode.signalName = xml.Value;
                if (xml.Name == "portName") pNode.portName = xml.Value;
                if (xml.Name == "pinName") pNode.pinName = xml.Value;
                if (xml.Name == "pinNumber") pNode.pinNumber = xml.Value;
                if (xml.Name == "blockName") pNode.blockName = xml.Value;
                if (xml.Name == "pinDirection") pNode.pinDirection = Extract.MMtoDBU(xml.Value);
            }

            // Node has no children. The loop exists only to advance the reader to the Node end
            // tag, so that the caller resumes after it.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Node") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a WireSegment for reader_WireLayer, reader_Wire and reader_View. All five
        /// attributes are numeric and go through Extract.MMtoDBU. The segment's vertices arrive as
        /// Points children rather than as attributes.
        /// </summary>
        public static void reader_WireSegment(XmlTextReader xml, dbWireSegment pWireSegment)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pWireSegment.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "width") pWireSegment.width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pWireSegment.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "wireType") pWireSegment.wireType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "length") pWireSegment.length = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "WireSegment") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // Each Points child becomes a separate dbPoints carrying one xy, so a
                            // segment with three Points children yields three entries in lPoints,
                            // one per element.
                            if (xml.Name == "Points")
                            {
                                var eAdd = dbPoints.Create(pWireSegment.lPoints);
                                reader_Points(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pWireSegment.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pWireSegment.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pWireSegment.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            // ConnectDot and Node children hang under the segment itself, beside
                            // its geometry, in lConnectDot and lNode.
                            if (xml.Name == "ConnectDot")
                            {
                                var eAdd = dbConnectDot.Create(pWireSegment.lConnectDot);
                                reader_ConnectDot(xml, eAdd);
                            }
                            if (xml.Name == "Node")
                            {
                                var eAdd = dbNode.Create(pWireSegment.lNode);
                                reader_Node(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a WireLayer for reader_Wire and reader_Top. name stays as text, and mask, color
        /// and length are converted. WireSegment, Polygon, Arc and Label children each go to their
        /// own list on the layer.
        /// </summary>
        public static void reader_WireLayer(XmlTextReader xml, dbWireLayer pWireLayer)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pWireLayer.name = xml.Value;
                if (xml.Name == "mask") pWireLayer.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pWireLayer.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "length") pWireLayer.length = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "WireLayer") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "WireSegment")
                            {
                                var eAdd = dbWireSegment.Create(pWireLayer.lWireSegment);
                                reader_WireSegment(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pWireLayer.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pWireLayer.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pWireLayer.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Via for reader_Wire, reader_View and reader_Top. partName is text, mask and
        /// rotation are converted, and origin is parsed as a point. Via takes no children.
        /// </summary>
        public static void reader_Via(XmlTextReader xml, dbVia pVia)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "partName") pVia.partName = xml.Value;
                if (xml.Name == "mask") pVia.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pVia.origin.x, ref pVia.origin.y);
                if (xml.Name == "rotation") pVia.rotation = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Via") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Splitter for reader_Wire and reader_View. label is text, rotation is converted,
        /// and origin is parsed as a point. Anything nested is read past.
        /// </summary>
        public static void reader_Splitter(XmlTextReader xml, dbSplitter pSplitter)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pSplitter.origin.x, ref pSplitter.origin.y);
                if (xml.Name == "rotation") pSplitter.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "label") pSplitter.label = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Splitter") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a ConnectDot for reader_WireSegment and reader_View. Two point attributes, origin
        /// and labelOrigin, each pass through Extract.string2Point. connectType, tapType,
        /// tapRotate, justify, rotation, height and visibility go through Extract.MMtoDBU, and only
        /// name stays as text.
        /// </summary>
        public static void reader_ConnectDot(XmlTextReader xml, dbConnectDot pConnectDot)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pConnectDot.name = xml.Value;
                if (xml.Name == "connectType") pConnectDot.connectType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "tapType") pConnectDot.tapType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "tapRotate") pConnectDot.tapRotate = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pConnectDot.origin.x, ref pConnectDot.origin.y);
                if (xml.Name == "labelOrigin") Extract.string2Point(xml.Value, ref pConnectDot.labelOrigin.x, ref pConnectDot.labelOrigin.y);
                if (xml.Name == "justify") pConnectDot.justify = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "rotation") pConnectDot.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pConnectDot.height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "visibility") pConnectDot.visibility = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "ConnectDot") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Wire for reader_Pin, reader_View, reader_Top and for a Wire nested inside a
        /// Wire. name, aliasName and busName are text, and bBox is a box. mask, wireType, wireReg,
        /// bitNumber, width, msb, lsb and color are converted.
        /// </summary>
        public static void reader_Wire(XmlTextReader xml, dbWire pWire)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pWire.name = xml.Value;
                if (xml.Name == "aliasName") pWire.aliasName = xml.Value;
                if (xml.Name == "busName") pWire.busName = xml.Value;
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pWire.bBox.xy1.x, ref pWire.bBox.xy1.y, ref pWire.bBox.xy2.x, ref pWire.bBox.xy2.y);
                if (xml.Name == "mask") pWire.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "wireType") pWire.wireType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "wireReg") pWire.wireReg = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bitNumber") pWire.bitNumber = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "width") pWire.width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "msb") pWire.msb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "lsb") pWire.lsb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pWire.color = Extract.MMtoDBU(xml.Value);
            }

            // Nine child kinds are accepted. A WireSegment can arrive directly, landing in
            // pWire.lWireSegment, or inside a WireLayer child, landing in that layer's own list.
            // The two paths use the same reader_WireSegment but build separate lists.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Wire") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // A nested Wire recurses here and ends on its own end tag, so the
                            // outer Wire's end test first meets the outer tag.
                            if (xml.Name == "Wire")
                            {
                                var eAdd = dbWire.CreateAny(pWire.lWire, "");
                                reader_Wire(xml, eAdd);
                            }
                            if (xml.Name == "Node")
                            {
                                var eAdd = dbNode.Create(pWire.lNode);
                                reader_Node(xml, eAdd);
                            }
                            if (xml.Name == "WireLayer")
                            {
                                var eAdd = dbWireLayer.CreateAny(pWire.lWireLayer, "");
                                reader_WireLayer(xml, eAdd);
                            }
                            if (xml.Name == "WireSegment")
                            {
                                var eAdd = dbWireSegment.Create(pWire.lWireSegment);
                                reader_WireSegment(xml, eAdd);
                            }
                            if (xml.Name == "Splitter")
                            {
                                var eAdd = dbSplitter.Create(pWire.lSplitter);
                                reader_Splitter(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pWire.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pWire.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pWire.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Via")
                            {
                                var eAdd = dbVia.Create(pWire.lVia);
                                reader_Via(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Pointer element for reader_List. No attribute is stored, so the dbPointer stays
        /// as its factory made it, and the loop only advances the reader to the Pointer end tag.
        /// </summary>
        public static void reader_Pointer(XmlTextReader xml, dbPointer pPointer)
        {
            int i;
            // Read moves on to the next node whether the reader is on the element or on its last
            // attribute. Stepping through the attributes therefore does not change where the
            // content loop starts.
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Pointer") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Integer for reader_List. Its single value, integer, goes through
        /// Extract.MMtoDBU like the numeric attributes elsewhere.
        /// </summary>
        public static void reader_Integer(XmlTextReader xml, dbInteger pInteger)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "integer") pInteger.integer = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Integer") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Value element, used by reader_Key, reader_Values, reader_List and for a Value
        /// nested inside a Value. value is kept as text, and offset is a single number converted
        /// through Extract.MMtoDBU.
        /// </summary>
        public static void reader_Value(XmlTextReader xml, dbValue pValue)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "value") pValue.value = xml.Value;
                if (xml.Name == "offset") pValue.offset = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Value") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // A nested Value goes into pValue.lValue and recurses. Its end tag is
                            // met inside the Element case, so only the outer Value end tag stops
                            // this call.
                            if (xml.Name == "Value")
                            {
                                var eAdd = dbValue.Create(pValue.lValue);
                                reader_Value(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a UniqueValue for reader_SignalPins, reader_Variance3, reader_Variance4 and for a
        /// nested UniqueValue. Only name is kept, and nested UniqueValue elements build a tree
        /// through lUniqueValue.
        /// </summary>
        public static void reader_UniqueValue(XmlTextReader xml, dbUniqueValue pUniqueValue)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pUniqueValue.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "UniqueValue") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "UniqueValue")
                            {
                                var eAdd = dbUniqueValue.CreateAny(pUniqueValue.lUniqueValue, "");
                                reader_UniqueValue(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Values element for reader_List. It has no attributes of its own to keep and
        /// simply groups Value children into pValues.lValue.
        /// </summary>
        public static void reader_Values(XmlTextReader xml, dbValues pValues)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Values") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Value")
                            {
                                var eAdd = dbValue.Create(pValues.lValue);
                                reader_Value(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Points element, used by reader_WireSegment, reader_List, reader_Path and
        /// reader_Polygon. Each element carries a single xy point plus mask, xyType and angle, so
        /// an outline is a run of Points siblings, each becoming its own dbPoints.
        /// </summary>
        public static void reader_Points(XmlTextReader xml, dbPoints pPoints)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pPoints.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "xyType") pPoints.xyType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "angle") pPoints.angle = Extract.MMtoDBU(xml.Value);
                // xy is split by Extract.string2Point into xy.x and xy.y. A Points element without
                // xy leaves both as they were.
                if (xml.Name == "xy") Extract.string2Point(xml.Value, ref pPoints.xy.x, ref pPoints.xy.y);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Points") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Place element for reader_Key. All three attributes, symbol, location and side,
        /// go through Extract.MMtoDBU, and any nested content is read past.
        /// </summary>
        public static void reader_Place(XmlTextReader xml, dbPlace pPlace)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "symbol") pPlace.symbol = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "location") pPlace.location = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "side") pPlace.side = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Place") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Set element for reader_List. name and value stay as text, and number is
        /// converted.
        /// </summary>
        public static void reader_Set(XmlTextReader xml, dbSet pSet)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pSet.name = xml.Value;
                if (xml.Name == "value") pSet.value = xml.Value;
                if (xml.Name == "number") pSet.number = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Set") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a List element for reader_Top. List takes the widest set of value-holding children
        /// in this class: Attribute, Property, Value, Integer, Points, Name, Key, Pointer, Set,
        /// Values and Pin, eleven kinds, each into its own list on pList. Only the name attribute
        /// is kept.
        /// </summary>
        public static void reader_List(XmlTextReader xml, dbList pList)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pList.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "List") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pList.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pList.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            // A Value directly under List goes to pList.lValue, while a Value
                            // inside a Values child goes to that dbValues' own list. Both are read
                            // by the same reader_Value.
                            if (xml.Name == "Value")
                            {
                                var eAdd = dbValue.Create(pList.lValue);
                                reader_Value(xml, eAdd);
                            }
                            if (xml.Name == "Integer")
                            {
                                var eAdd = dbInteger.Create(pList.lInteger);
                                reader_Integer(xml, eAdd);
                            }
                            if (xml.Name == "Points")
                            {
                                var eAdd = dbPoints.Create(pList.lPoints);
                                reader_Points(xml, eAdd);
                            }
                            if (xml.Name == "Name")
                            {
                                var eAdd = dbName.CreateAny(pList.lName, "");
                                reader_Name(xml, eAdd);
                            }
                            if (xml.Name == "Key")
                            {
                                var eAdd = dbKey.CreateAny(pList.lKey, "");
                                reader_Key(xml, eAdd);
                            }
                            if (xml.Name == "Pointer")
                            {
                                var eAdd = dbPointer.Create(pList.lPointer);
                                reader_Pointer(xml, eAdd);
                            }
                            if (xml.Name == "Set")
                            {
                                var eAdd = dbSet.CreateAny(pList.lSet, "");
                                reader_Set(xml, eAdd);
                            }
                            if (xml.Name == "Values")
                            {
                                var eAdd = dbValues.Create(pList.lValues);
                                reader_Values(xml, eAdd);
                            }
                            // Pin is the one geometric child List accepts. Through reader_Pin it
                            // can bring in further Inst, Wire and shape content, all owned by that
                            // pin.
                            if (xml.Name == "Pin")
                            {
                                var eAdd = dbPin.Create(pList.lPin);
                                reader_Pin(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Rectangle, used by reader_Inst, reader_Polygon, reader_Layer, reader_Pin,
        /// reader_View, reader_Table, reader_UndoObj and reader_Top. Its extent comes entirely from
        /// the bBox corners. mask, color, fill, pattern and width are converted, and it takes no
        /// Points children.
        /// </summary>
        public static void reader_Rectangle(XmlTextReader xml, dbRectangle pRectangle)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pRectangle.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pRectangle.bBox.xy1.x, ref pRectangle.bBox.xy1.y, ref pRectangle.bBox.xy2.x, ref pRectangle.bBox.xy2.y);
                if (xml.Name == "color") pRectangle.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pRectangle.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pattern") pRectangle.pattern = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "width") pRectangle.width = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Rectangle") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Path, which more readers dispatch to than any other shape: reader_Inst,
        /// reader_Shapes, reader_Layer, reader_Pin, reader_View, reader_Word, reader_HCut,
        /// reader_VCut, reader_Table, reader_UndoObj and reader_Top. Unlike Rectangle, its vertices
        /// come from Points children. mask, layer, color, fill, pattern and width are converted,
        /// and bBox is a box.
        /// </summary>
        public static void reader_Path(XmlTextReader xml, dbPath pPath)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pPath.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pPath.bBox.xy1.x, ref pPath.bBox.xy1.y, ref pPath.bBox.xy2.x, ref pPath.bBox.xy2.y);
                if (xml.Name == "layer") pPath.layer = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pPath.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pPath.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pattern") pPath.pattern = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "width") pPath.width = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Path") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // Points are the only accepted child. Any other element inside a Path
                            // is read past, though Points nested within it would still be added
                            // here.
                            if (xml.Name == "Points")
                            {
                                var eAdd = dbPoints.Create(pPath.lPoints);
                                reader_Points(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Polygon for reader_Inst, reader_WireLayer, reader_Shapes, reader_Layer,
        /// reader_Pin, reader_View, reader_UndoObj, reader_Top and for a Polygon nested inside a
        /// Polygon. Apart from bBox, every attribute is converted: mask, color, fill, pattern,
        /// width, shape, cornerRadius, chamfer and the four corner values lr, ll, ur and ul.
        /// </summary>
        public static void reader_Polygon(XmlTextReader xml, dbPolygon pPolygon)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pPolygon.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pPolygon.bBox.xy1.x, ref pPolygon.bBox.xy1.y, ref pPolygon.bBox.xy2.x, ref pPolygon.bBox.xy2.y);
                if (xml.Name == "color") pPolygon.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pPolygon.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pattern") pPolygon.pattern = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "width") pPolygon.width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "shape") pPolygon.shape = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "cornerRadius") pPolygon.cornerRadius = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "chamfer") pPolygon.chamfer = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "lr") pPolygon.lr = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ll") pPolygon.ll = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ur") pPolygon.ur = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ul") pPolygon.ul = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Polygon") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // The outline comes from Points children. Rectangle, Polygon and Arc
                            // children are kept in separate lists, so a nested shape does not mix
                            // into the outline points.
                            if (xml.Name == "Points")
                            {
                                var eAdd = dbPoints.Create(pPolygon.lPoints);
                                reader_Points(xml, eAdd);
                            }
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pPolygon.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            // A nested Polygon recurses and ends on its own end tag, which this
                            // call meets only inside the Element case.
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pPolygon.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pPolygon.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Arc for reader_Inst, reader_WireLayer, reader_Polygon, reader_Shapes,
        /// reader_Layer, reader_Pin, reader_View, reader_UndoObj and reader_Top. Three boxes, bBox,
        /// aBox and antiBox, are each split into two corners. startAngle, stopAngle, aType, color,
        /// fill, pattern, width and mask are converted.
        /// </summary>
        public static void reader_Arc(XmlTextReader xml, dbArc pArc)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "mask") pArc.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pArc.bBox.xy1.x, ref pArc.bBox.xy1.y, ref pArc.bBox.xy2.x, ref pArc.bBox.xy2.y);
                // aBox and antiBox are parsed the same way as bBox, each writing its own pair of
                // corners through ref.
                if (xml.Name == "aBox") Extract.string2Pair(xml.Value, ref pArc.aBox.xy1.x, ref pArc.aBox.xy1.y, ref pArc.aBox.xy2.x, ref pArc.aBox.xy2.y);
                if (xml.Name == "antiBox") Extract.string2Pair(xml.Value, ref pArc.antiBox.xy1.x, ref pArc.antiBox.xy1.y, ref pArc.antiBox.xy2.x, ref pArc.antiBox.xy2.y);
                if (xml.Name == "startAngle") pArc.startAngle = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "stopAngle") pArc.stopAngle = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "aType") pArc.aType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pArc.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pArc.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pattern") pArc.pattern = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "width") pArc.width = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Arc") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Label, used by more readers than any other child: reader_Inst,
        /// reader_WireSegment, reader_WireLayer, reader_Wire, reader_Shapes, reader_Layer,
        /// reader_Pin, reader_View, reader_Table, reader_UndoObj and reader_Top. label, aliasLabel
        /// and font are text. origin and offset are points, bBox is a box, and the remaining nine
        /// values are converted.
        /// </summary>
        public static void reader_Label(XmlTextReader xml, dbLabel pLabel)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "label") pLabel.label = xml.Value;
                if (xml.Name == "aliasLabel") pLabel.aliasLabel = xml.Value;
                if (xml.Name == "mask") pLabel.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pLabel.bBox.xy1.x, ref pLabel.bBox.xy1.y, ref pLabel.bBox.xy2.x, ref pLabel.bBox.xy2.y);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pLabel.origin.x, ref pLabel.origin.y);
                if (xml.Name == "justify") pLabel.justify = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "rotation") pLabel.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pLabel.height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "font") pLabel.font = xml.Value;
                if (xml.Name == "fontSize") pLabel.fontSize = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pLabel.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "labelType") pLabel.labelType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "visibility") pLabel.visibility = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "relativeOrigin") pLabel.relativeOrigin = Extract.MMtoDBU(xml.Value);
                // offset is a point here, as it is in reader_Property and reader_Inst.
                if (xml.Name == "offset") Extract.string2Point(xml.Value, ref pLabel.offset.x, ref pLabel.offset.y);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Label") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Property for reader_Inst, reader_WireSegment, reader_Wire, reader_List,
        /// reader_Constraint, reader_Constraints, reader_Layer, reader_Pin, reader_View and
        /// reader_Style. It carries the same placement and text-style attributes as Label, plus
        /// name, value and relativeOrder. name, aliasName, value and font stay as text.
        /// </summary>
        public static void reader_Property(XmlTextReader xml, dbProperty pProperty)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pProperty.name = xml.Value;
                if (xml.Name == "aliasName") pProperty.aliasName = xml.Value;
                if (xml.Name == "value") pProperty.value = xml.Value;
                if (xml.Name == "mask") pProperty.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pProperty.bBox.xy1.x, ref pProperty.bBox.xy1.y, ref pProperty.bBox.xy2.x, ref pProperty.bBox.xy2.y);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pProperty.origin.x, ref pProperty.origin.y);
                if (xml.Name == "justify") pProperty.justify = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "rotation") pProperty.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pProperty.height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "font") pProperty.font = xml.Value;
                if (xml.Name == "fontSize") pProperty.fontSize = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pProperty.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "labelType") pProperty.labelType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "visibility") pProperty.visibility = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "relativeOrigin") pProperty.relativeOrigin = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "offset") Extract.string2Point(xml.Value, ref pProperty.offset.x, ref pProperty.offset.y);
                // relativeOrder is the one attribute Property adds beyond the Label set, and it is
                // converted like the other numbers.
                if (xml.Name == "relativeOrder") pProperty.relativeOrder = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Property") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Attribute for fourteen parents, among them reader_Pin, reader_View, reader_Part
        /// and reader_Pack. name, value and owner are text, and mask and labelType are converted.
        /// Unlike Property, it has no position or text styling.
        /// </summary>
        public static void reader_Attribute(XmlTextReader xml, dbAttribute pAttribute)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pAttribute.name = xml.Value;
                if (xml.Name == "value") pAttribute.value = xml.Value;
                if (xml.Name == "owner") pAttribute.owner = xml.Value;
                if (xml.Name == "mask") pAttribute.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "labelType") pAttribute.labelType = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Attribute") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Constraint for reader_Constraints and reader_Pack. name and assignedName are
        /// text, width and height are converted, and Property children go to lProperty.
        /// </summary>
        public static void reader_Constraint(XmlTextReader xml, dbConstraint pConstraint)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pConstraint.name = xml.Value;
                if (xml.Name == "assignedName") pConstraint.assignedName = xml.Value;
                if (xml.Name == "width") pConstraint.width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pConstraint.height = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Constraint") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pConstraint.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Constraints group for reader_Part. It keeps name and collects Constraint and
        /// Property children, so a Property can sit on the group or on any one Constraint inside
        /// it.
        /// </summary>
        public static void reader_Constraints(XmlTextReader xml, dbConstraints pConstraints)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pConstraints.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Constraints") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Constraint")
                            {
                                var eAdd = dbConstraint.CreateAny(pConstraints.lConstraint, "");
                                reader_Constraint(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pConstraints.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Shapes group for reader_Part. It keeps name and collects Polygon, Path, Arc and
        /// Label children into separate lists.
        /// </summary>
        public static void reader_Shapes(XmlTextReader xml, dbShapes pShapes)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pShapes.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Shapes") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pShapes.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pShapes.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pShapes.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pShapes.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a LayerTable entry for reader_LayerTables. Nine attributes are text: name,
        /// displayColor, printerColor, pattern, purpose, allegroClass, allegro, expedition and
        /// pads. number, visibility, fill and selectable are converted.
        /// </summary>
        public static void reader_LayerTable(XmlTextReader xml, dbLayerTable pLayerTable)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pLayerTable.name = xml.Value;
                if (xml.Name == "displayColor") pLayerTable.displayColor = xml.Value;
                if (xml.Name == "printerColor") pLayerTable.printerColor = xml.Value;
                // pattern and purpose are kept as text here, whereas reader_Layer converts both.
                // The two element types store these values differently.
                if (xml.Name == "pattern") pLayerTable.pattern = xml.Value;
                if (xml.Name == "purpose") pLayerTable.purpose = xml.Value;
                if (xml.Name == "number") pLayerTable.number = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "visibility") pLayerTable.visibility = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pLayerTable.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "selectable") pLayerTable.selectable = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "allegroClass") pLayerTable.allegroClass = xml.Value;
                if (xml.Name == "allegro") pLayerTable.allegro = xml.Value;
                if (xml.Name == "expedition") pLayerTable.expedition = xml.Value;
                if (xml.Name == "pads") pLayerTable.pads = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "LayerTable") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads LayerTables for reader_Top. No attribute is kept, and each LayerTable child goes
        /// to lLayerTable.
        /// </summary>
        public static void reader_LayerTables(XmlTextReader xml, dbLayerTables pLayerTables)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "LayerTables") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "LayerTable")
                            {
                                var eAdd = dbLayerTable.CreateAny(pLayerTables.lLayerTable, "");
                                reader_LayerTable(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Layer for reader_Pin, reader_View, reader_Variance8 and reader_Top. name is text
        /// and bBox is a box. mask, color, visibility, fill, pattern, purpose and selectable are
        /// converted. Seven child kinds follow, covering shapes, labels, properties and attributes.
        /// </summary>
        public static void reader_Layer(XmlTextReader xml, dbLayer pLayer)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pLayer.name = xml.Value;
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pLayer.bBox.xy1.x, ref pLayer.bBox.xy1.y, ref pLayer.bBox.xy2.x, ref pLayer.bBox.xy2.y);
                if (xml.Name == "mask") pLayer.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pLayer.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "visibility") pLayer.visibility = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "fill") pLayer.fill = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pattern") pLayer.pattern = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "purpose") pLayer.purpose = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "selectable") pLayer.selectable = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Layer") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pLayer.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pLayer.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pLayer.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pLayer.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pLayer.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pLayer.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pLayer.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Pin element, used by reader_Inst, reader_List, reader_View, reader_Part,
        /// reader_UndoObj and for a Pin nested inside a Pin. It recognises 46 attributes: two
        /// boxes, three points, 24 text values and 17 values converted through Extract.MMtoDBU.
        /// Because every attribute is tested against all 46 names, an element with ten attributes
        /// costs up to 460 string comparisons.
        /// </summary>
        public static void reader_Pin(XmlTextReader xml, dbPin pPin)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pPin.bBox.xy1.x, ref pPin.bBox.xy1.y, ref pPin.bBox.xy2.x, ref pPin.bBox.xy2.y);
                // cBox is a second box beside bBox, parsed the same way into its own corners.
                if (xml.Name == "cBox") Extract.string2Pair(xml.Value, ref pPin.cBox.xy1.x, ref pPin.cBox.xy1.y, ref pPin.cBox.xy2.x, ref pPin.cBox.xy2.y);
                if (xml.Name == "mask") pPin.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "color") pPin.color = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "row") pPin.row = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "portName") pPin.portName = xml.Value;
                if (xml.Name == "busName") pPin.busName = xml.Value;
                if (xml.Name == "signalName") pPin.signalName = xml.Value;
                if (xml.Name == "pinName") pPin.pinName = xml.Value;
                if (xml.Name == "aliasName") pPin.aliasName = xml.Value;
                if (xml.Name == "annotatedName") pPin.annotatedName = xml.Value;
                if (xml.Name == "pinText") pPin.pinText = xml.Value;
                if (xml.Name == "signalType") pPin.signalType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pinType") pPin.pinType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bitNumber") pPin.bitNumber = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "msb") pPin.msb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "lsb") pPin.lsb = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "padType") pPin.padType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "padName") pPin.padName = xml.Value;
                if (xml.Name == "pinNumber") pPin.pinNumber = xml.Value;
                if (xml.Name == "pinNumberSwaps") pPin.pinNumberSwaps = xml.Value;
                if (xml.Name == "hotSpot") Extract.string2Point(xml.Value, ref pPin.hotSpot.x, ref pPin.hotSpot.y);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pPin.origin.x, ref pPin.origin.y);
                if (xml.Name == "rotation") pPin.rotation = Extract.MMtoDBU(xml.Value);
                // matrix is parsed as a point, so its x and y come from the same string2Point
                // split used for origin and hotSpot.
                if (xml.Name == "matrix") Extract.string2Point(xml.Value, ref pPin.matrix.x, ref pPin.matrix.y);
                if (xml.Name == "direction") pPin.direction = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "function") pPin.function = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "mechanicalElectrical") pPin.mechanicalElectrical = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "gate") pPin.gate = xml.Value;
                if (xml.Name == "gateSwap") pPin.gateSwap = xml.Value;
                if (xml.Name == "pinSwap") pPin.pinSwap = xml.Value;
                if (xml.Name == "terminate") pPin.terminate = xml.Value;
                if (xml.Name == "annotate") pPin.annotate = xml.Value;
                if (xml.Name == "symbol") pPin.symbol = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "side") pPin.side = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "position") pPin.position = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "sequence") pPin.sequence = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bank") pPin.bank = xml.Value;
                if (xml.Name == "standard") pPin.standard = xml.Value;
                if (xml.Name == "voltage") pPin.voltage = xml.Value;
                if (xml.Name == "group") pPin.group = xml.Value;
                // scratch1 through scratch5 are stored as text exactly as read, with no
                // conversion.
                if (xml.Name == "scratch1") pPin.scratch1 = xml.Value;
                if (xml.Name == "scratch2") pPin.scratch2 = xml.Value;
                if (xml.Name == "scratch3") pPin.scratch3 = xml.Value;
                if (xml.Name == "scratch4") pPin.scratch4 = xml.Value;
                if (xml.Name == "scratch5") pPin.scratch5 = xml.Value;
            }

            // Pin accepts twelve child kinds. Through Inst and Wire, a pin can hold whole
            // sub-circuits, and a nested Pin recurses here with the same end-tag handling as
            // reader_Name.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Pin") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pPin.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pPin.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pPin.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pPin.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pPin.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pPin.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pPin.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            // A Layer inside a Pin goes to pPin.lLayer and can bring its own
                            // shapes, separate from the shapes placed directly on the pin.
                            if (xml.Name == "Layer")
                            {
                                var eAdd = dbLayer.CreateAny(pPin.lLayer, "");
                                reader_Layer(xml, eAdd);
                            }
                            if (xml.Name == "Pin")
                            {
                                var eAdd = dbPin.Create(pPin.lPin);
                                reader_Pin(xml, eAdd);
                            }
                            if (xml.Name == "Node")
                            {
                                var eAdd = dbNode.Create(pPin.lNode);
                                reader_Node(xml, eAdd);
                            }
                            if (xml.Name == "Inst")
                            {
                                var eAdd = dbInst.CreateAny(pPin.lInst, "");
                                reader_Inst(xml, eAdd);
                            }
                            if (xml.Name == "Wire")
                            {
                                var eAdd = dbWire.CreateAny(pPin.lWire, "");
                                reader_Wire(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a View for reader_Inst, reader_Part, reader_Pack, reader_Variance3,
        /// reader_PadStack, reader_Top and for a View nested inside a View. name, aliasName and
        /// assignedName are text. bBox and cBox are boxes and origin is a point. mask, partType,
        /// viewType, rotation, width and height are converted.
        /// </summary>
        public static void reader_View(XmlTextReader xml, dbView pView)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pView.name = xml.Value;
                if (xml.Name == "aliasName") pView.aliasName = xml.Value;
                if (xml.Name == "assignedName") pView.assignedName = xml.Value;
                if (xml.Name == "mask") pView.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "partType") pView.partType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "viewType") pView.viewType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pView.bBox.xy1.x, ref pView.bBox.xy1.y, ref pView.bBox.xy2.x, ref pView.bBox.xy2.y);
                if (xml.Name == "cBox") Extract.string2Pair(xml.Value, ref pView.cBox.xy1.x, ref pView.cBox.xy1.y, ref pView.cBox.xy2.x, ref pView.cBox.xy2.y);
                if (xml.Name == "rotation") pView.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pView.origin.x, ref pView.origin.y);
                if (xml.Name == "width") pView.width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pView.height = Extract.MMtoDBU(xml.Value);
            }

            // View accepts eighteen child kinds, the most of any element except Top. The same tag
            // lands in different lists depending on its parent: a WireSegment directly in a View
            // goes to pView.lWireSegment, not to a Wire.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "View") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pView.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pView.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pView.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pView.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pView.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Pin")
                            {
                                var eAdd = dbPin.Create(pView.lPin);
                                reader_Pin(xml, eAdd);
                            }
                            if (xml.Name == "Layer")
                            {
                                var eAdd = dbLayer.CreateAny(pView.lLayer, "");
                                reader_Layer(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pView.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pView.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            if (xml.Name == "Table")
                            {
                                var eAdd = dbTable.CreateAny(pView.lTable, "");
                                reader_Table(xml, eAdd);
                            }
                            // A nested View recurses and stops on its own end tag. Together with
                            // Inst and Pin, this forms the deepest recursion paths in the file.
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pView.lView, "");
                                reader_View(xml, eAdd);
                            }
                            if (xml.Name == "Wire")
                            {
                                var eAdd = dbWire.CreateAny(pView.lWire, "");
                                reader_Wire(xml, eAdd);
                            }
                            if (xml.Name == "Inst")
                            {
                                var eAdd = dbInst.CreateAny(pView.lInst, "");
                                reader_Inst(xml, eAdd);
                            }
                            if (xml.Name == "Port")
                            {
                                var eAdd = dbPort.Create(pView.lPort);
                                reader_Port(xml, eAdd);
                            }
                            if (xml.Name == "Via")
                            {
                                var eAdd = dbVia.Create(pView.lVia);
                                reader_Via(xml, eAdd);
                            }
                            if (xml.Name == "WireSegment")
                            {
                                var eAdd = dbWireSegment.Create(pView.lWireSegment);
                                reader_WireSegment(xml, eAdd);
                            }
                            if (xml.Name == "ConnectDot")
                            {
                                var eAdd = dbConnectDot.Create(pView.lConnectDot);
                                reader_ConnectDot(xml, eAdd);
                            }
                            if (xml.Name == "Splitter")
                            {
                                var eAdd = dbSplitter.Create(pView.lSplitter);
                                reader_Splitter(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Word for reader_Slot and reader_Column. value is text, origin is a point and
        /// bBox is a box. rotation, justify, height, offset and tag are converted, and Path
        /// children give the word's drawn strokes.
        /// </summary>
        public static void reader_Word(XmlTextReader xml, dbWord pWord)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "value") pWord.value = xml.Value;
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pWord.origin.x, ref pWord.origin.y);
                if (xml.Name == "rotation") pWord.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "justify") pWord.justify = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pWord.height = Extract.MMtoDBU(xml.Value);
                // offset is a single converted number here, not the point that reader_Label and
                // reader_Inst parse for the same attribute name.
                if (xml.Name == "offset") pWord.offset = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pWord.bBox.xy1.x, ref pWord.bBox.xy1.y, ref pWord.bBox.xy2.x, ref pWord.bBox.xy2.y);
                if (xml.Name == "tag") pWord.tag = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Word") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pWord.lPath);
                                reader_Path(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Slot for reader_Line and reader_Table. mask, tag, negated, pinType and the four
        /// coordinates x1, y1, x2 and y2 are converted, and bBox is a box. The other eighteen
        /// attributes, from signalName to terminate, are kept as text.
        /// </summary>
        public static void reader_Slot(XmlTextReader xml, dbSlot pSlot)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pSlot.bBox.xy1.x, ref pSlot.bBox.xy1.y, ref pSlot.bBox.xy2.x, ref pSlot.bBox.xy2.y);
                if (xml.Name == "mask") pSlot.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "tag") pSlot.tag = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "negated") pSlot.negated = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "pinType") pSlot.pinType = Extract.MMtoDBU(xml.Value);
                // The corners arrive both as bBox and as separate x1, y1, x2 and y2 numbers. Each
                // is stored independently, and nothing here makes them agree.
                if (xml.Name == "x1") pSlot.x1 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "y1") pSlot.y1 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "x2") pSlot.x2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "y2") pSlot.y2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "signalName") pSlot.signalName = xml.Value;
                if (xml.Name == "name") pSlot.name = xml.Value;
                if (xml.Name == "number") pSlot.number = xml.Value;
                if (xml.Name == "numberRename") pSlot.numberRename = xml.Value;
                // direction, symbol, side, position and sequence are kept as text here, while
                // reader_Pin converts the same attribute names.
                if (xml.Name == "direction") pSlot.direction = xml.Value;
                if (xml.Name == "polarity") pSlot.polarity = xml.Value;
                if (xml.Name == "pinGroup") pSlot.pinGroup = xml.Value;
                if (xml.Name == "swap") pSlot.swap = xml.Value;
                if (xml.Name == "symbol") pSlot.symbol = xml.Value;
                if (xml.Name == "side") pSlot.side = xml.Value;
                if (xml.Name == "position") pSlot.position = xml.Value;
                if (xml.Name == "sequence") pSlot.sequence = xml.Value;
                if (xml.Name == "bank") pSlot.bank = xml.Value;
                if (xml.Name == "standard") pSlot.standard = xml.Value;
                if (xml.Name == "diffPairPlug") pSlot.diffPairPlug = xml.Value;
                if (xml.Name == "diffPairSocket") pSlot.diffPairSocket = xml.Value;
                if (xml.Name == "voltage") pSlot.voltage = xml.Value;
                if (xml.Name == "terminate") pSlot.terminate = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Slot") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Word")
                            {
                                var eAdd = dbWord.Create(pSlot.lWord);
                                reader_Word(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Line for reader_Table. bBox is a box, and mask, ignore and tag are converted.
        /// Slot children go to pLine.lSlot.
        /// </summary>
        public static void reader_Line(XmlTextReader xml, dbLine pLine)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pLine.bBox.xy1.x, ref pLine.bBox.xy1.y, ref pLine.bBox.xy2.x, ref pLine.bBox.xy2.y);
                if (xml.Name == "mask") pLine.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ignore") pLine.ignore = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "tag") pLine.tag = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Line") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Slot")
                            {
                                var eAdd = dbSlot.Create(pLine.lSlot);
                                reader_Slot(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Column for reader_Table. name and aliasName are text, number is converted, and
        /// Word children go to lWord.
        /// </summary>
        public static void reader_Column(XmlTextReader xml, dbColumn pColumn)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pColumn.name = xml.Value;
                if (xml.Name == "aliasName") pColumn.aliasName = xml.Value;
                if (xml.Name == "number") pColumn.number = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Column") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Word")
                            {
                                var eAdd = dbWord.Create(pColumn.lWord);
                                reader_Word(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an IgnoreColumn for reader_Table and keeps only name and bBox.
        /// </summary>
        public static void reader_IgnoreColumn(XmlTextReader xml, dbIgnoreColumn pIgnoreColumn)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pIgnoreColumn.name = xml.Value;
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pIgnoreColumn.bBox.xy1.x, ref pIgnoreColumn.bBox.xy1.y, ref pIgnoreColumn.bBox.xy2.x, ref pIgnoreColumn.bBox.xy2.y);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "IgnoreColumn") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an HCut for reader_Table. No attribute is kept, and its geometry comes only from
        /// Path children.
        /// </summary>
        public static void reader_HCut(XmlTextReader xml, dbHCut pHCut)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "HCut") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pHCut.lPath);
                                reader_Path(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a VCut in the same way as reader_HCut, with Path children into lPath.
        /// </summary>
        public static void reader_VCut(XmlTextReader xml, dbVCut pVCut)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "VCut") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pVCut.lPath);
                                reader_Path(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Table for reader_View and reader_Top. name is text, bBox is a box, and tableType
        /// is converted. Nine child kinds follow.
        /// </summary>
        public static void reader_Table(XmlTextReader xml, dbTable pTable)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pTable.name = xml.Value;
                if (xml.Name == "bBox") Extract.string2Pair(xml.Value, ref pTable.bBox.xy1.x, ref pTable.bBox.xy1.y, ref pTable.bBox.xy2.x, ref pTable.bBox.xy2.y);
                if (xml.Name == "tableType") pTable.tableType = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Table") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // A Slot directly under the Table goes to pTable.lSlot, while a Slot
                            // inside a Line goes to that line's own list, so the two collections
                            // stay separate.
                            if (xml.Name == "Slot")
                            {
                                var eAdd = dbSlot.Create(pTable.lSlot);
                                reader_Slot(xml, eAdd);
                            }
                            if (xml.Name == "Line")
                            {
                                var eAdd = dbLine.Create(pTable.lLine);
                                reader_Line(xml, eAdd);
                            }
                            if (xml.Name == "Column")
                            {
                                var eAdd = dbColumn.CreateAny(pTable.lColumn, "");
                                reader_Column(xml, eAdd);
                            }
                            if (xml.Name == "IgnoreColumn")
                            {
                                var eAdd = dbIgnoreColumn.CreateAny(pTable.lIgnoreColumn, "");
                                reader_IgnoreColumn(xml, eAdd);
                            }
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pTable.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pTable.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pTable.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "HCut")
                            {
                                var eAdd = dbHCut.Create(pTable.lHCut);
                                reader_HCut(xml, eAdd);
                            }
                            if (xml.Name == "VCut")
                            {
                                var eAdd = dbVCut.Create(pTable.lVCut);
                                reader_VCut(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Message for reader_Top. column, line and error are converted, and value is text.
        /// </summary>
        public static void reader_Message(XmlTextReader xml, dbMessage pMessage)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "column") pMessage.column = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "line") pMessage.line = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "error") pMessage.error = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pMessage.value = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Message") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Decals element for reader_Gates and keeps only its name.
        /// </summary>
        public static void reader_Decals(XmlTextReader xml, dbDecals pDecals)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pDecals.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Decals") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Gates element for reader_Symbol and reader_Part. name is text and gateType is
        /// converted. SignalPin and Decals children go to their lists.
        /// </summary>
        public static void reader_Gates(XmlTextReader xml, dbGates pGates)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pGates.name = xml.Value;
                if (xml.Name == "gateType") pGates.gateType = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Gates") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "SignalPin")
                            {
                                var eAdd = dbSignalPin.CreateAny(pGates.lSignalPin, "");
                                reader_SignalPin(xml, eAdd);
                            }
                            if (xml.Name == "Decals")
                            {
                                var eAdd = dbDecals.CreateAny(pGates.lDecals, "");
                                reader_Decals(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Symbol for reader_Part. It keeps name and collects Gates children, so gates can
        /// belong to a Symbol or sit directly under a Part.
        /// </summary>
        public static void reader_Symbol(XmlTextReader xml, dbSymbol pSymbol)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pSymbol.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Symbol") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Gates")
                            {
                                var eAdd = dbGates.CreateAny(pSymbol.lGates, "");
                                reader_Gates(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Injected element for reader_PptRecord and reader_Part. name, value and mapName
        /// are text, and labelType is converted.
        /// </summary>
        public static void reader_Injected(XmlTextReader xml, dbInjected pInjected)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pInjected.name = xml.Value;
                if (xml.Name == "labelType") pInjected.labelType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pInjected.value = xml.Value;
                if (xml.Name == "mapName") pInjected.mapName = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Injected") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Display element with the same attribute set as Injected, for reader_PptRecord
        /// and reader_Part, into its own dbDisplay.
        /// </summary>
        public static void reader_Display(XmlTextReader xml, dbDisplay pDisplay)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pDisplay.name = xml.Value;
                if (xml.Name == "labelType") pDisplay.labelType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pDisplay.value = xml.Value;
                if (xml.Name == "mapName") pDisplay.mapName = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Display") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a PptRecord for reader_Part and reader_Style. It keeps name and collects Display
        /// and Injected children.
        /// </summary>
        public static void reader_PptRecord(XmlTextReader xml, dbPptRecord pPptRecord)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPptRecord.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PptRecord") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Display")
                            {
                                var eAdd = dbDisplay.CreateAny(pPptRecord.lDisplay, "");
                                reader_Display(xml, eAdd);
                            }
                            if (xml.Name == "Injected")
                            {
                                var eAdd = dbInjected.CreateAny(pPptRecord.lInjected, "");
                                reader_Injected(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Part for reader_Library, reader_PartLib and reader_Top. name, aliasName,
        /// Library, LP_Library, LP_Name, pdfFilePath, styleName, NegationCode and pptName are text.
        /// mask is converted, and thirteen child kinds follow.
        /// </summary>
        public static void reader_Part(XmlTextReader xml, dbPart pPart)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPart.name = xml.Value;
                if (xml.Name == "aliasName") pPart.aliasName = xml.Value;
                if (xml.Name == "mask") pPart.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Library") pPart.Library = xml.Value;
                if (xml.Name == "LP_Library") pPart.LP_Library = xml.Value;
                if (xml.Name == "LP_Name") pPart.LP_Name = xml.Value;
                if (xml.Name == "pdfFilePath") pPart.pdfFilePath = xml.Value;
                if (xml.Name == "styleName") pPart.styleName = xml.Value;
                if (xml.Name == "NegationCode") pPart.NegationCode = xml.Value;
                if (xml.Name == "pptName") pPart.pptName = xml.Value;
                // The XML attribute is spelled UlPartGuid with a capital U and is stored in the
                // field ulPartGuid. Because the comparison is case-sensitive, an attribute spelled
                // ulPartGuid is ignored.
                if (xml.Name == "UlPartGuid") pPart.ulPartGuid = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Part") { return; } break; }
                    // Gates, Display and Injected can each appear directly under Part or inside a
                    // Symbol or PptRecord child. The direct ones go to pPart's lists, and the
                    // nested ones go to the child's lists.
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Pin")
                            {
                                var eAdd = dbPin.Create(pPart.lPin);
                                reader_Pin(xml, eAdd);
                            }
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pPart.lView, "");
                                reader_View(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pPart.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "Constraints")
                            {
                                var eAdd = dbConstraints.CreateAny(pPart.lConstraints, "");
                                reader_Constraints(xml, eAdd);
                            }
                            if (xml.Name == "Shapes")
                            {
                                var eAdd = dbShapes.CreateAny(pPart.lShapes, "");
                                reader_Shapes(xml, eAdd);
                            }
                            if (xml.Name == "SignalPins")
                            {
                                var eAdd = dbSignalPins.CreateAny(pPart.lSignalPins, "");
                                reader_SignalPins(xml, eAdd);
                            }
                            if (xml.Name == "NCPins")
                            {
                                var eAdd = dbNCPins.CreateAny(pPart.lNCPins, "");
                                reader_NCPins(xml, eAdd);
                            }
                            if (xml.Name == "Gates")
                            {
                                var eAdd = dbGates.CreateAny(pPart.lGates, "");
                                reader_Gates(xml, eAdd);
                            }
                            if (xml.Name == "Symbol")
                            {
                                var eAdd = dbSymbol.CreateAny(pPart.lSymbol, "");
                                reader_Symbol(xml, eAdd);
                            }
                            if (xml.Name == "PptRecord")
                            {
                                var eAdd = dbPptRecord.CreateAny(pPart.lPptRecord, "");
                                reader_PptRecord(xml, eAdd);
                            }
                            if (xml.Name == "Display")
                            {
                                var eAdd = dbDisplay.CreateAny(pPart.lDisplay, "");
                                reader_Display(xml, eAdd);
                            }
                            if (xml.Name == "Injected")
                            {
                                var eAdd = dbInjected.CreateAny(pPart.lInjected, "");
                                reader_Injected(xml, eAdd);
                            }
                            if (xml.Name == "File")
                            {
                                var eAdd = dbFile.CreateAny(pPart.lFile, "");
                                reader_File(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Library for reader_Top. name, aliasName and path are text, and libraryType and
        /// vendor are converted. Part, Pack, PadStack, Fiducial and Attribute children follow.
        /// </summary>
        public static void reader_Library(XmlTextReader xml, dbLibrary pLibrary)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pLibrary.name = xml.Value;
                if (xml.Name == "aliasName") pLibrary.aliasName = xml.Value;
                if (xml.Name == "path") pLibrary.path = xml.Value;
                if (xml.Name == "libraryType") pLibrary.libraryType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "vendor") pLibrary.vendor = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Library") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Part")
                            {
                                var eAdd = dbPart.CreateAny(pLibrary.lPart, "");
                                reader_Part(xml, eAdd);
                            }
                            if (xml.Name == "Pack")
                            {
                                var eAdd = dbPack.CreateAny(pLibrary.lPack, "");
                                reader_Pack(xml, eAdd);
                            }
                            if (xml.Name == "PadStack")
                            {
                                var eAdd = dbPadStack.CreateAny(pLibrary.lPadStack, "");
                                reader_PadStack(xml, eAdd);
                            }
                            if (xml.Name == "Fiducial")
                            {
                                var eAdd = dbFiducial.CreateAny(pLibrary.lFiducial, "");
                                reader_Fiducial(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pLibrary.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a PartLib for reader_Top. name and path are text, and libraryType is converted.
        /// Part, Pack and Attribute children go to their lists.
        /// </summary>
        public static void reader_PartLib(XmlTextReader xml, dbPartLib pPartLib)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPartLib.name = xml.Value;
                if (xml.Name == "path") pPartLib.path = xml.Value;
                if (xml.Name == "libraryType") pPartLib.libraryType = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PartLib") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Part")
                            {
                                var eAdd = dbPart.CreateAny(pPartLib.lPart, "");
                                reader_Part(xml, eAdd);
                            }
                            if (xml.Name == "Pack")
                            {
                                var eAdd = dbPack.CreateAny(pPartLib.lPack, "");
                                reader_Pack(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pPartLib.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a File for reader_Part, reader_Pack and the three search-path readers. name and
        /// path are text, and fileType is converted.
        /// </summary>
        public static void reader_File(XmlTextReader xml, dbFile pFile)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pFile.name = xml.Value;
                if (xml.Name == "path") pFile.path = xml.Value;
                if (xml.Name == "fileType") pFile.fileType = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "File") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a NonPropogated element for reader_Pack and keeps only its name, using the tag
        /// spelling exactly as written.
        /// </summary>
        public static void reader_NonPropogated(XmlTextReader xml, dbNonPropogated pNonPropogated)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pNonPropogated.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "NonPropogated") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Pack for reader_Library, reader_PartLib, reader_Packs and reader_Top. It
        /// recognises 163 attribute names, so an element with 20 attributes costs up to 3260 string
        /// comparisons. Many dimensions come in Min, Max and Nom triples, and each is converted
        /// independently, with nothing checking their order.
        /// </summary>
        public static void reader_Pack(XmlTextReader xml, dbPack pPack)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPack.name = xml.Value;
                if (xml.Name == "assignedName") pPack.assignedName = xml.Value;
                if (xml.Name == "useSetting") pPack.useSetting = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "useCalculatorSetting") pPack.useCalculatorSetting = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "state") pPack.state = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Alt_Pin_List") pPack.Alt_Pin_List = xml.Value;
                if (xml.Name == "mask") pPack.mask = Extract.MMtoDBU(xml.Value);
                // units and Units are different attributes, because the comparison is
                // case-sensitive: units is converted through Extract.MMtoDBU into one field, while
                // Units is kept as text in another.
                if (xml.Name == "units") pPack.units = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Category") pPack.Category = xml.Value;
                if (xml.Name == "picture") pPack.picture = xml.Value;
                if (xml.Name == "Family") pPack.Family = xml.Value;
                if (xml.Name == "Calculator") pPack.Calculator = xml.Value;
                if (xml.Name == "Units") pPack.Units = xml.Value;
                if (xml.Name == "Library") pPack.Library = xml.Value;
                if (xml.Name == "Jedec_Name") pPack.Jedec_Name = xml.Value;
                if (xml.Name == "Description") pPack.Description = xml.Value;
                if (xml.Name == "Mfg") pPack.Mfg = xml.Value;
                if (xml.Name == "Mfg_Pkg_Name") pPack.Mfg_Pkg_Name = xml.Value;
                if (xml.Name == "Mfg_Pkg_Code") pPack.Mfg_Pkg_Code = xml.Value;
                if (xml.Name == "Mfg_Pkg_Desc") pPack.Mfg_Pkg_Desc = xml.Value;
                if (xml.Name == "Address") pPack.Address = xml.Value;
                if (xml.Name == "buildInfo") pPack.buildInfo = xml.Value;
                if (xml.Name == "compInfo") pPack.compInfo = xml.Value;
                if (xml.Name == "npInfo") pPack.npInfo = xml.Value;
                // Fiducial, Thermal, Family and Library are read here as text attributes.
                // Fiducial, Family and Thermal are also child element names handled below;
                // attributes and elements are different node types, so the two never collide.
                if (xml.Name == "Fiducial") pPack.Fiducial = xml.Value;
                if (xml.Name == "Thermal") pPack.Thermal = xml.Value;
                if (xml.Name == "Terminal") pPack.Terminal = xml.Value;
                if (xml.Name == "Body_Orientation") pPack.Body_Orientation = xml.Value;
                if (xml.Name == "Pin_Rotated") pPack.Pin_Rotated = xml.Value;
                if (xml.Name == "Pin_Mirror_Horiz") pPack.Pin_Mirror_Horiz = xml.Value;
                if (xml.Name == "Pin_Mirror_Vert") pPack.Pin_Mirror_Vert = xml.Value;
                if (xml.Name == "Setting") pPack.Setting = xml.Value;
                if (xml.Name == "Polarity_Marker") pPack.Polarity_Marker = xml.Value;
                if (xml.Name == "Polarity_Angle") pPack.Polarity_Angle = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Polarity_Key_Width") pPack.Polarity_Key_Width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Polarity_Key_Height") pPack.Polarity_Key_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_1_Start") pPack.Pin_1_Start = xml.Value;
                if (xml.Name == "Pin_1_Is_Mechanical") pPack.Pin_1_Is_Mechanical = xml.Value;
                if (xml.Name == "Pad_2_Location") pPack.Pad_2_Location = xml.Value;
                if (xml.Name == "Pin_1_Start_Angle") pPack.Pin_1_Start_Angle = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Total") pPack.Pins_Total = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Search") pPack.Pins_Search = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Pitch") pPack.Pin_Pitch = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Pitch_X") pPack.Pin_Pitch_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Pitch_Y") pPack.Pin_Pitch_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_A") pPack.Pins_A = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_B") pPack.Pins_B = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Row_1") pPack.Pins_Row_1 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Row_2") pPack.Pins_Row_2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Row_3") pPack.Pins_Row_3 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Row_4") pPack.Pins_Row_4 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Row_5") pPack.Pins_Row_5 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Row_6") pPack.Pins_Row_6 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_A2") pPack.Pins_A2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_B2") pPack.Pins_B2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Offset_1") pPack.Pins_Offset_1 = xml.Value;
                if (xml.Name == "Pins_Offset_2") pPack.Pins_Offset_2 = xml.Value;
                if (xml.Name == "Pins_Offset_3") pPack.Pins_Offset_3 = xml.Value;
                if (xml.Name == "Pins_Offset_4") pPack.Pins_Offset_4 = xml.Value;
                if (xml.Name == "Pins_Offset_5") pPack.Pins_Offset_5 = xml.Value;
                if (xml.Name == "Pins_Offset_6") pPack.Pins_Offset_6 = xml.Value;
                if (xml.Name == "Pin_Center") pPack.Pin_Center = xml.Value;
                if (xml.Name == "Pins_Left") pPack.Pins_Left = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Bottom") pPack.Pins_Bottom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Right") pPack.Pins_Right = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pins_Top") pPack.Pins_Top = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Step_Left") pPack.Pin_Step_Left = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Step_Right") pPack.Pin_Step_Right = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pull_Back") pPack.Pull_Back = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "A_Min") pPack.A_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "A_Max") pPack.A_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "A_Nom") pPack.A_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "B_Min") pPack.B_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "B_Max") pPack.B_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "B_Nom") pPack.B_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Calculate_T_Value") pPack.Calculate_T_Value = xml.Value;
                if (xml.Name == "T") pPack.T = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T_2") pPack.T_2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T_Min") pPack.T_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T_Max") pPack.T_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T_Nom") pPack.T_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T2_Min") pPack.T2_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T2_Max") pPack.T2_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T2_Nom") pPack.T2_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T3_Min") pPack.T3_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W") pPack.W = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_2") pPack.W_2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_Min") pPack.W_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_Max") pPack.W_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_Nom") pPack.W_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W2_Min") pPack.W2_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W2_Max") pPack.W2_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W2_Nom") pPack.W2_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T_Thermal") pPack.T_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_Thermal") pPack.W_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Paste_Mask_Reduce") pPack.Paste_Mask_Reduce = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Rd_Thermal") pPack.Rd_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ch_Thermal") pPack.Ch_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "H_Max") pPack.H_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "H_Max_Offset") pPack.H_Max_Offset = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "K_Height") pPack.K_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "K_Width") pPack.K_Width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "TC") pPack.TC = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S") pPack.S = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S1_Min") pPack.S1_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S1_Max") pPack.S1_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S1_Nom") pPack.S1_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S2_Min") pPack.S2_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S2_Max") pPack.S2_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "S2_Nom") pPack.S2_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L_Min") pPack.L_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L_Max") pPack.L_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L_Nom") pPack.L_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L1_Min") pPack.L1_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L1_Max") pPack.L1_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L1_Nom") pPack.L1_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L2_Min") pPack.L2_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L2_Max") pPack.L2_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "L2_Nom") pPack.L2_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ball_Type") pPack.Ball_Type = xml.Value;
                if (xml.Name == "Ball_Size") pPack.Ball_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size") pPack.Lead_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size_Min") pPack.Lead_Size_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size_Max") pPack.Lead_Size_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size_X") pPack.Lead_Size_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size_Y") pPack.Lead_Size_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thru_Hole_Wire_Length") pPack.Thru_Hole_Wire_Length = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thickness") pPack.Thickness = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Style") pPack.Mount_Style = xml.Value;
                if (xml.Name == "Body_Style") pPack.Body_Style = xml.Value;
                if (xml.Name == "Include_Flange") pPack.Include_Flange = xml.Value;
                if (xml.Name == "LED_Color") pPack.LED_Color = xml.Value;
                if (xml.Name == "Sections") pPack.Sections = xml.Value;
                if (xml.Name == "Pin_Syntax") pPack.Pin_Syntax = xml.Value;
                if (xml.Name == "A") pPack.A = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "B") pPack.B = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "C") pPack.C = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "D") pPack.D = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "E") pPack.E = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "F") pPack.F = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "G") pPack.G = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "H") pPack.H = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "J") pPack.J = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "K") pPack.K = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "A_2") pPack.A_2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "B_2") pPack.B_2 = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Pins") pPack.Mount_Pins = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Annular_Ring") pPack.Mount_Annular_Ring = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Drill_Size") pPack.Mount_Drill_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Size_T") pPack.Mount_Size_T = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Size_W") pPack.Mount_Size_W = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Courtyard_Excess") pPack.Courtyard_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Naming_Place_Grid") pPack.Naming_Place_Grid = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "padShapeOverride") pPack.padShapeOverride = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pad_Shape") pPack.Pad_Shape = xml.Value;
                if (xml.Name == "Pad_Shape_Pin_1") pPack.Pad_Shape_Pin_1 = xml.Value;
                if (xml.Name == "Pin_Style") pPack.Pin_Style = xml.Value;
                if (xml.Name == "Pin_Thickness") pPack.Pin_Thickness = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Body_Height") pPack.Pin_Body_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "lastVarianceSeq") pPack.lastVarianceSeq = Extract.MMtoDBU(xml.Value);
                // origin is parsed as a point, while origin_pin and originType stay as text.
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pPack.origin.x, ref pPack.origin.y);
                if (xml.Name == "origin_pin") pPack.origin_pin = xml.Value;
                if (xml.Name == "originType") pPack.originType = xml.Value;
            }

            // Pack accepts seventeen child kinds, including the numbered Variance1 through
            // Variance8. These are told apart only by tag name, and each has its own reader and
            // its own list on pPack.
            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Pack") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pPack.lView, "");
                                reader_View(xml, eAdd);
                            }
                            if (xml.Name == "Constraint")
                            {
                                var eAdd = dbConstraint.CreateAny(pPack.lConstraint, "");
                                reader_Constraint(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pPack.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "File")
                            {
                                var eAdd = dbFile.CreateAny(pPack.lFile, "");
                                reader_File(xml, eAdd);
                            }
                            if (xml.Name == "NonPropogated")
                            {
                                var eAdd = dbNonPropogated.CreateAny(pPack.lNonPropogated, "");
                                reader_NonPropogated(xml, eAdd);
                            }
                            if (xml.Name == "PadStack")
                            {
                                var eAdd = dbPadStack.CreateAny(pPack.lPadStack, "");
                                reader_PadStack(xml, eAdd);
                            }
                            if (xml.Name == "Fiducial")
                            {
                                var eAdd = dbFiducial.CreateAny(pPack.lFiducial, "");
                                reader_Fiducial(xml, eAdd);
                            }
                            if (xml.Name == "Family")
                            {
                                var eAdd = dbFamily.CreateAny(pPack.lFamily, "");
                                reader_Family(xml, eAdd);
                            }
                            if (xml.Name == "Thermal")
                            {
                                var eAdd = dbThermal.CreateAny(pPack.lThermal, "");
                                reader_Thermal(xml, eAdd);
                            }
                            if (xml.Name == "Variance1")
                            {
                                var eAdd = dbVariance1.CreateAny(pPack.lVariance1, "");
                                reader_Variance1(xml, eAdd);
                            }
                            if (xml.Name == "Variance2")
                            {
                                var eAdd = dbVariance2.CreateAny(pPack.lVariance2, "");
                                reader_Variance2(xml, eAdd);
                            }
                            if (xml.Name == "Variance3")
                            {
                                var eAdd = dbVariance3.CreateAny(pPack.lVariance3, "");
                                reader_Variance3(xml, eAdd);
                            }
                            if (xml.Name == "Variance4")
                            {
                                var eAdd = dbVariance4.CreateAny(pPack.lVariance4, "");
                                reader_Variance4(xml, eAdd);
                            }
                            if (xml.Name == "Variance5")
                            {
                                var eAdd = dbVariance5.CreateAny(pPack.lVariance5, "");
                                reader_Variance5(xml, eAdd);
                            }
                            if (xml.Name == "Variance6")
                            {
                                var eAdd = dbVariance6.CreateAny(pPack.lVariance6, "");
                                reader_Variance6(xml, eAdd);
                            }
                            if (xml.Name == "Variance7")
                            {
                                var eAdd = dbVariance7.CreateAny(pPack.lVariance7, "");
                                reader_Variance7(xml, eAdd);
                            }
                            // Variance8 is built with the one-argument Create, while the other
                            // variances use CreateAny, as the Variance8 type is created here.
                            if (xml.Name == "Variance8")
                            {
                                var eAdd = dbVariance8.Create(pPack.lVariance8);
                                reader_Variance8(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance1 for reader_Pack, keeping name and the converted seq.
        /// </summary>
        public static void reader_Variance1(XmlTextReader xml, dbVariance1 pVariance1)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance1.name = xml.Value;
                if (xml.Name == "seq") pVariance1.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance1") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance2 for reader_Pack. name and newName are text, and seq is converted.
        /// </summary>
        public static void reader_Variance2(XmlTextReader xml, dbVariance2 pVariance2)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance2.name = xml.Value;
                if (xml.Name == "newName") pVariance2.newName = xml.Value;
                if (xml.Name == "seq") pVariance2.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance2") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance3 for reader_Pack. name and newName are text and seq is converted. View
        /// and UniqueValue children each go to their own list.
        /// </summary>
        public static void reader_Variance3(XmlTextReader xml, dbVariance3 pVariance3)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance3.name = xml.Value;
                if (xml.Name == "newName") pVariance3.newName = xml.Value;
                if (xml.Name == "seq") pVariance3.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance3") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pVariance3.lView, "");
                                reader_View(xml, eAdd);
                            }
                            if (xml.Name == "UniqueValue")
                            {
                                var eAdd = dbUniqueValue.CreateAny(pVariance3.lUniqueValue, "");
                                reader_UniqueValue(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance4 for reader_Pack. name is text and seq is converted. PadStack and
        /// UniqueValue children are collected.
        /// </summary>
        public static void reader_Variance4(XmlTextReader xml, dbVariance4 pVariance4)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance4.name = xml.Value;
                if (xml.Name == "seq") pVariance4.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance4") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "PadStack")
                            {
                                var eAdd = dbPadStack.CreateAny(pVariance4.lPadStack, "");
                                reader_PadStack(xml, eAdd);
                            }
                            if (xml.Name == "UniqueValue")
                            {
                                var eAdd = dbUniqueValue.CreateAny(pVariance4.lUniqueValue, "");
                                reader_UniqueValue(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance5 for reader_Pack. name is text, origin is a point, and rotation and seq
        /// are converted.
        /// </summary>
        public static void reader_Variance5(XmlTextReader xml, dbVariance5 pVariance5)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance5.name = xml.Value;
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pVariance5.origin.x, ref pVariance5.origin.y);
                if (xml.Name == "rotation") pVariance5.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "seq") pVariance5.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance5") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance6 for reader_Pack. name and assignedName are text, and seq is converted.
        /// </summary>
        public static void reader_Variance6(XmlTextReader xml, dbVariance6 pVariance6)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance6.name = xml.Value;
                if (xml.Name == "assignedName") pVariance6.assignedName = xml.Value;
                if (xml.Name == "seq") pVariance6.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance6") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance7 for reader_Pack. name and padName are text, origin is a point, and
        /// mask, rotation and seq are converted.
        /// </summary>
        public static void reader_Variance7(XmlTextReader xml, dbVariance7 pVariance7)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pVariance7.name = xml.Value;
                if (xml.Name == "mask") pVariance7.mask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "origin") Extract.string2Point(xml.Value, ref pVariance7.origin.x, ref pVariance7.origin.y);
                if (xml.Name == "rotation") pVariance7.rotation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "padName") pVariance7.padName = xml.Value;
                if (xml.Name == "seq") pVariance7.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance7") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Variance8 for reader_Pack. Only seq is kept, and Layer children carry the rest.
        /// </summary>
        public static void reader_Variance8(XmlTextReader xml, dbVariance8 pVariance8)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "seq") pVariance8.seq = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Variance8") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Layer")
                            {
                                var eAdd = dbLayer.CreateAny(pVariance8.lLayer, "");
                                reader_Layer(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a PadShapes element into a dbPadShapes. layerName and shapeName are text, and
        /// width and height are converted.
        /// </summary>
        public static void reader_PadShapes(XmlTextReader xml, dbPadShapes pPadShapes)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "layerName") pPadShapes.layerName = xml.Value;
                if (xml.Name == "shapeName") pPadShapes.shapeName = xml.Value;
                if (xml.Name == "width") pPadShapes.width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "height") pPadShapes.height = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PadShapes") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a PadStackHole for reader_PadStack. name is text. The capitalised Height,
        /// NegativeTolerance, PositiveTolerance, Plated, Shape and Width are converted and must be
        /// written with that capitalisation.
        /// </summary>
        public static void reader_PadStackHole(XmlTextReader xml, dbPadStackHole pPadStackHole)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPadStackHole.name = xml.Value;
                if (xml.Name == "Height") pPadStackHole.Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "NegativeTolerance") pPadStackHole.NegativeTolerance = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "PositiveTolerance") pPadStackHole.PositiveTolerance = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Plated") pPadStackHole.Plated = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Shape") pPadStackHole.Shape = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Width") pPadStackHole.Width = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PadStackHole") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a PadStack for reader_Library, reader_Pack, reader_Variance4 and reader_Top.
        /// Thirteen attributes are text, from name to Via_Stack_Name. MGCPadType and all the sizes,
        /// tolerances and grid values are converted. View and PadStackHole children follow.
        /// </summary>
        public static void reader_PadStack(XmlTextReader xml, dbPadStack pPadStack)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPadStack.name = xml.Value;
                if (xml.Name == "assignedName1") pPadStack.assignedName1 = xml.Value;
                if (xml.Name == "assignedName2") pPadStack.assignedName2 = xml.Value;
                if (xml.Name == "MGCPadType") pPadStack.MGCPadType = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Options") pPadStack.Options = xml.Value;
                if (xml.Name == "Use_Settings") pPadStack.Use_Settings = xml.Value;
                if (xml.Name == "Calculator") pPadStack.Calculator = xml.Value;
                if (xml.Name == "Hole_Calculator") pPadStack.Hole_Calculator = xml.Value;
                if (xml.Name == "Pad_Shape") pPadStack.Pad_Shape = xml.Value;
                if (xml.Name == "Pad_Shape_Pin_1") pPadStack.Pad_Shape_Pin_1 = xml.Value;
                if (xml.Name == "Pad_Type") pPadStack.Pad_Type = xml.Value;
                if (xml.Name == "Auto_Trim_Under_Body") pPadStack.Auto_Trim_Under_Body = xml.Value;
                if (xml.Name == "Ball_Size_Min") pPadStack.Ball_Size_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ball_Size_Max") pPadStack.Ball_Size_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size_Min") pPadStack.Lead_Size_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Lead_Size_Max") pPadStack.Lead_Size_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Range_Low") pPadStack.Range_Low = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Range_High") pPadStack.Range_High = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T") pPadStack.T = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W") pPadStack.W = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ball_Type") pPadStack.Ball_Type = xml.Value;
                if (xml.Name == "Fabrication_Tol") pPadStack.Fabrication_Tol = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Placement_Tol") pPadStack.Placement_Tol = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Land_Geometry_Snap") pPadStack.Land_Geometry_Snap = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Adjustment") pPadStack.Adjustment = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Variation") pPadStack.Variation = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Solder_Mask_Excess") pPadStack.Solder_Mask_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Paste_Mask_Excess") pPadStack.Paste_Mask_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Corner_Radius") pPadStack.Corner_Radius = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Chamfer") pPadStack.Chamfer = Extract.MMtoDBU(xml.Value);
                // lr, ll, ur and ul are converted here just as in reader_Polygon, one number per
                // corner.
                if (xml.Name == "lr") pPadStack.lr = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ll") pPadStack.ll = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ur") pPadStack.ur = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "ul") pPadStack.ul = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Angle") pPadStack.Angle = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Toe_Max") pPadStack.Toe_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Heel_Max") pPadStack.Heel_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Side_Max") pPadStack.Side_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Toe_Nom") pPadStack.Toe_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Heel_Nom") pPadStack.Heel_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Side_Nom") pPadStack.Side_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Toe_Min") pPadStack.Toe_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Heel_Min") pPadStack.Heel_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Side_Min") pPadStack.Side_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Toe_User") pPadStack.Toe_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Heel_User") pPadStack.Heel_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Side_User") pPadStack.Side_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Courtyard_Excess_Max") pPadStack.Courtyard_Excess_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Courtyard_Excess_Nom") pPadStack.Courtyard_Excess_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Courtyard_Excess_Min") pPadStack.Courtyard_Excess_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Courtyard_Excess_User") pPadStack.Courtyard_Excess_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Dfa_Bound_Top_Excess") pPadStack.Dfa_Bound_Top_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "No_Probe_Top_Excess") pPadStack.No_Probe_Top_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Drill_Size") pPadStack.Drill_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Drill_Size_Nom") pPadStack.Drill_Size_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Drill_Size_Max") pPadStack.Drill_Size_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Drill_Size_Min") pPadStack.Drill_Size_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Annular_Ring") pPadStack.Annular_Ring = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Annular_Ring_Nom") pPadStack.Annular_Ring_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Annular_Ring_Min") pPadStack.Annular_Ring_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Annular_Ring_Max") pPadStack.Annular_Ring_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Hole_Over_Lead_Min") pPadStack.Hole_Over_Lead_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Hole_Over_Lead_Nom") pPadStack.Hole_Over_Lead_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Hole_Over_Lead_Max") pPadStack.Hole_Over_Lead_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Alt_Drill_Size") pPadStack.Alt_Drill_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Alt_Annular_Ring") pPadStack.Alt_Annular_Ring = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Fab_Allowance_Min") pPadStack.Fab_Allowance_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Fab_Allowance_Nom") pPadStack.Fab_Allowance_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Fab_Allowance_Max") pPadStack.Fab_Allowance_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_ID_Hole_Min") pPadStack.Thermal_ID_Hole_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_ID_Hole_Nom") pPadStack.Thermal_ID_Hole_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_ID_Hole_Max") pPadStack.Thermal_ID_Hole_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_OD_Hole_Min") pPadStack.Thermal_OD_Hole_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_OD_Hole_Nom") pPadStack.Thermal_OD_Hole_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_OD_Hole_Max") pPadStack.Thermal_OD_Hole_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "X_User") pPadStack.X_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Y_User") pPadStack.Y_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "X2_User") pPadStack.X2_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Y2_User") pPadStack.Y2_User = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Size_X") pPadStack.Mount_Size_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Mount_Size_Y") pPadStack.Mount_Size_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "DX_Center_Land") pPadStack.DX_Center_Land = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "DX_Extend_Land") pPadStack.DX_Extend_Land = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "DY_Center_Land") pPadStack.DY_Center_Land = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "DY_Extend_Land") pPadStack.DY_Extend_Land = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "User_Specified") pPadStack.User_Specified = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "T_Thermal") pPadStack.T_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_Thermal") pPadStack.W_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "rows") pPadStack.rows = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "columns") pPadStack.columns = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Row_Offset") pPadStack.Row_Offset = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Column_Offset") pPadStack.Column_Offset = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Placement_Grid_X") pPadStack.Placement_Grid_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Placement_Grid_Y") pPadStack.Placement_Grid_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Paste_Mask_X_Size") pPadStack.Paste_Mask_X_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Paste_Mask_Y_Size") pPadStack.Paste_Mask_Y_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_Solder_Excess") pPadStack.Thermal_Solder_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Stack_Name") pPadStack.Via_Stack_Name = xml.Value;
                if (xml.Name == "Via_Hole_Size") pPadStack.Via_Hole_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Pad_Size_Top") pPadStack.Via_Pad_Size_Top = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Pad_Size_Bottom") pPadStack.Via_Pad_Size_Bottom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Solder_Mask_Top") pPadStack.Via_Solder_Mask_Top = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Solder_Mask_Bottom") pPadStack.Via_Solder_Mask_Bottom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Paste_Mask_Top") pPadStack.Via_Paste_Mask_Top = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Paste_Mask_Bottom") pPadStack.Via_Paste_Mask_Bottom = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PadStack") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pPadStack.lView, "");
                                reader_View(xml, eAdd);
                            }
                            if (xml.Name == "PadStackHole")
                            {
                                var eAdd = dbPadStackHole.CreateAny(pPadStack.lPadStackHole, "");
                                reader_PadStackHole(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Setting for reader_Settings. Line widths, text heights, ratios and spacings are
        /// converted. Flags, shape names, file names and text-block names such as Fid_Shape or
        /// DesignParamsFile stay as text.
        /// </summary>
        public static void reader_Setting(XmlTextReader xml, dbSetting pSetting)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pSetting.name = xml.Value;
                if (xml.Name == "Assembly_Ref_Des") pSetting.Assembly_Ref_Des = xml.Value;
                if (xml.Name == "Silkscreen_Ref_Des") pSetting.Silkscreen_Ref_Des = xml.Value;
                if (xml.Name == "Silkscreen_Device") pSetting.Silkscreen_Device = xml.Value;
                if (xml.Name == "Do_Not_Export_Silkscreen") pSetting.Do_Not_Export_Silkscreen = xml.Value;
                if (xml.Name == "Silk_Line_Width") pSetting.Silk_Line_Width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Silk_Text_Height_Min") pSetting.Silk_Text_Height_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Silk_Text_Height_Max") pSetting.Silk_Text_Height_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Silk_Text_Ratio") pSetting.Silk_Text_Ratio = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ass_Line_Width") pSetting.Ass_Line_Width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ass_Text_Height_Min") pSetting.Ass_Text_Height_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ass_Text_Height_Max") pSetting.Ass_Text_Height_Max = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ass_Text_Ratio") pSetting.Ass_Text_Ratio = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Court_Line_Width") pSetting.Court_Line_Width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Comp_Line_Width") pSetting.Comp_Line_Width = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Fid_Shape") pSetting.Fid_Shape = xml.Value;
                if (xml.Name == "Fid_Land_Size") pSetting.Fid_Land_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Fid_Mask_Size") pSetting.Fid_Mask_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Fid_KeepOut_Size") pSetting.Fid_KeepOut_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Land_Land_Space") pSetting.Land_Land_Space = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Land_Tab_Space") pSetting.Land_Tab_Space = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Silk_Pad_Space") pSetting.Silk_Pad_Space = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_Solder_Excess") pSetting.Thermal_Solder_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_Paste_Reduce") pSetting.Thermal_Paste_Reduce = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Ref_Des_Place_Assby") pSetting.Ref_Des_Place_Assby = xml.Value;
                if (xml.Name == "Ref_Des_Place_Silk") pSetting.Ref_Des_Place_Silk = xml.Value;
                if (xml.Name == "Courtyard_Is_Comp_Body") pSetting.Courtyard_Is_Comp_Body = xml.Value;
                if (xml.Name == "Allegro_Silk_Text_Block") pSetting.Allegro_Silk_Text_Block = xml.Value;
                if (xml.Name == "Allegro_Assby_Text_Block") pSetting.Allegro_Assby_Text_Block = xml.Value;
                if (xml.Name == "UseBaseUnitsInNaming") pSetting.UseBaseUnitsInNaming = xml.Value;
                if (xml.Name == "DesignParamsFile") pSetting.DesignParamsFile = xml.Value;
                if (xml.Name == "UserPadMaskLayers") pSetting.UserPadMaskLayers = xml.Value;
                if (xml.Name == "PinTextBlock") pSetting.PinTextBlock = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Setting") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Fiducial element for reader_Library and reader_Pack, keeping name and Shape as
        /// text.
        /// </summary>
        public static void reader_Fiducial(XmlTextReader xml, dbFiducial pFiducial)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pFiducial.name = xml.Value;
                if (xml.Name == "Shape") pFiducial.Shape = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Fiducial") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Thermal for reader_Pack and reader_Thermals. name, Fid_Shape and Via_Stack_Name
        /// are text, and the remaining thirteen sizes and counts are converted.
        /// </summary>
        public static void reader_Thermal(XmlTextReader xml, dbThermal pThermal)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pThermal.name = xml.Value;
                if (xml.Name == "Fid_Shape") pThermal.Fid_Shape = xml.Value;
                if (xml.Name == "T_Thermal") pThermal.T_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "W_Thermal") pThermal.W_Thermal = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "rows") pThermal.rows = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "columns") pThermal.columns = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Placement_Grid_X") pThermal.Placement_Grid_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Placement_Grid_Y") pThermal.Placement_Grid_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Paste_Mask_X_Size") pThermal.Paste_Mask_X_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Paste_Mask_Y_Size") pThermal.Paste_Mask_Y_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Thermal_Solder_Excess") pThermal.Thermal_Solder_Excess = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Corner_Radius") pThermal.Corner_Radius = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Chamfer") pThermal.Chamfer = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Stack_Name") pThermal.Via_Stack_Name = xml.Value;
                if (xml.Name == "Via_Pad_Size") pThermal.Via_Pad_Size = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Via_Hole_Size") pThermal.Via_Hole_Size = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Thermal") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Family for reader_Pack. name, description, picture1 and picture2 are all kept as
        /// text.
        /// </summary>
        public static void reader_Family(XmlTextReader xml, dbFamily pFamily)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pFamily.name = xml.Value;
                if (xml.Name == "description") pFamily.description = xml.Value;
                if (xml.Name == "picture1") pFamily.picture1 = xml.Value;
                if (xml.Name == "picture2") pFamily.picture2 = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Family") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads the Packs collection for reader_Top. No attribute is kept, and each Pack child
        /// goes to lPack, separate from a Pack placed directly under Top.
        /// </summary>
        public static void reader_Packs(XmlTextReader xml, dbPacks pPacks)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Packs") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Pack")
                            {
                                var eAdd = dbPack.CreateAny(pPacks.lPack, "");
                                reader_Pack(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads the Settings collection for reader_Top, collecting Setting children.
        /// </summary>
        public static void reader_Settings(XmlTextReader xml, dbSettings pSettings)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Settings") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Setting")
                            {
                                var eAdd = dbSetting.CreateAny(pSettings.lSetting, "");
                                reader_Setting(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Thermals group for reader_ThermalPads. name and Type are text, and Thermal
        /// children go to lThermal.
        /// </summary>
        public static void reader_Thermals(XmlTextReader xml, dbThermals pThermals)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pThermals.name = xml.Value;
                if (xml.Name == "Type") pThermals.Type = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Thermals") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Thermal")
                            {
                                var eAdd = dbThermal.CreateAny(pThermals.lThermal, "");
                                reader_Thermal(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads ThermalPads for reader_Top. It keeps no attribute and only collects Thermals
        /// groups, giving the chain Top, ThermalPads, Thermals, Thermal.
        /// </summary>
        public static void reader_ThermalPads(XmlTextReader xml, dbThermalPads pThermalPads)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "ThermalPads") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Thermals")
                            {
                                var eAdd = dbThermals.CreateAny(pThermalPads.lThermals, "");
                                reader_Thermals(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a DrillPad for reader_DrillPads. circularName and squareName are text, and the
        /// eleven diameters, lands, masks and thermal sizes are converted.
        /// </summary>
        public static void reader_DrillPad(XmlTextReader xml, dbDrillPad pDrillPad)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "circularName") pDrillPad.circularName = xml.Value;
                if (xml.Name == "squareName") pDrillPad.squareName = xml.Value;
                if (xml.Name == "leadDiameter") pDrillPad.leadDiameter = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "holeDiameter") pDrillPad.holeDiameter = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "land") pDrillPad.land = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "internalLand") pDrillPad.internalLand = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "oppositeLand") pDrillPad.oppositeLand = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "solderMask") pDrillPad.solderMask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "assemblyMask") pDrillPad.assemblyMask = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "antiPad") pDrillPad.antiPad = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "thermalOD") pDrillPad.thermalOD = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "thermalID") pDrillPad.thermalID = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "thermalSpoke") pDrillPad.thermalSpoke = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "DrillPad") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a DrillPads group for reader_DrillTables. It keeps name and collects DrillPad
        /// children.
        /// </summary>
        public static void reader_DrillPads(XmlTextReader xml, dbDrillPads pDrillPads)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pDrillPads.name = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "DrillPads") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "DrillPad")
                            {
                                var eAdd = dbDrillPad.Create(pDrillPads.lDrillPad);
                                reader_DrillPad(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads DrillTables for reader_Top. No attribute is kept, and the chain runs Top,
        /// DrillTables, DrillPads, DrillPad.
        /// </summary>
        public static void reader_DrillTables(XmlTextReader xml, dbDrillTables pDrillTables)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "DrillTables") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "DrillPads")
                            {
                                var eAdd = dbDrillPads.CreateAny(pDrillTables.lDrillPads, "");
                                reader_DrillPads(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an UndoObj for reader_UndoObjs. action is converted. Rectangle, Polygon, Path,
        /// Label, Arc and Pin children go to their lists, using the same shape readers as live
        /// geometry.
        /// </summary>
        public static void reader_UndoObj(XmlTextReader xml, dbUndoObj pUndoObj)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "action") pUndoObj.action = Extract.MMtoDBU(xml.Value);
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "UndoObj") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pUndoObj.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pUndoObj.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pUndoObj.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pUndoObj.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pUndoObj.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Pin")
                            {
                                var eAdd = dbPin.Create(pUndoObj.lPin);
                                reader_Pin(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads UndoObjs for reader_Top, collecting UndoObj children and keeping no attribute.
        /// </summary>
        public static void reader_UndoObjs(XmlTextReader xml, dbUndoObjs pUndoObjs)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "UndoObjs") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "UndoObj")
                            {
                                var eAdd = dbUndoObj.Create(pUndoObjs.lUndoObj);
                                reader_UndoObj(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Style for reader_Top. Grid, spacing, size, offset and justify values are
        /// converted. Font names and the Exp_ export options, including the colour codes, are kept
        /// as text.
        /// </summary>
        public static void reader_Style(XmlTextReader xml, dbStyle pStyle)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pStyle.name = xml.Value;
                if (xml.Name == "scaleOnExport") pStyle.scaleOnExport = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Grid") pStyle.Pin_Grid = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Wisker") pStyle.Pin_Wisker = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Left_Right_Space") pStyle.Left_Right_Space = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Top_Bottom_Space") pStyle.Top_Bottom_Space = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Body_Width_Min") pStyle.Body_Width_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Body_Height_Min") pStyle.Body_Height_Min = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Body_Width_Nom") pStyle.Body_Width_Nom = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Body_Text_Height") pStyle.Body_Text_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Body_Property_Height") pStyle.Body_Property_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Number_Height") pStyle.Pin_Number_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Number_Font") pStyle.Pin_Number_Font = xml.Value;
                if (xml.Name == "Pin_Number_FontSize") pStyle.Pin_Number_FontSize = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Number_Offset_X") pStyle.Pin_Number_Offset_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Number_Offset_Y") pStyle.Pin_Number_Offset_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Number_Justify") pStyle.Pin_Number_Justify = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Name_Height") pStyle.Pin_Name_Height = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Name_Font") pStyle.Pin_Name_Font = xml.Value;
                if (xml.Name == "Pin_Name_FontSize") pStyle.Pin_Name_FontSize = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Name_Offset_X") pStyle.Pin_Name_Offset_X = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Name_Offset_Y") pStyle.Pin_Name_Offset_Y = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Pin_Name_Offset_Add") pStyle.Pin_Name_Offset_Add = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Bubble_Type") pStyle.Bubble_Type = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "Export") pStyle.Export = xml.Value;
                if (xml.Name == "ExportUnits") pStyle.ExportUnits = xml.Value;
                if (xml.Name == "Exp_Colors") pStyle.Exp_Colors = xml.Value;
                if (xml.Name == "Exp_Font_Name") pStyle.Exp_Font_Name = xml.Value;
                if (xml.Name == "Exp_Body_Pixel_Width") pStyle.Exp_Body_Pixel_Width = xml.Value;
                if (xml.Name == "Exp_Body_Color") pStyle.Exp_Body_Color = xml.Value;
                if (xml.Name == "Exp_Body_Label_Color") pStyle.Exp_Body_Label_Color = xml.Value;
                if (xml.Name == "Exp_Body_Property_Color") pStyle.Exp_Body_Property_Color = xml.Value;
                if (xml.Name == "Exp_Pin_Color") pStyle.Exp_Pin_Color = xml.Value;
                if (xml.Name == "Exp_Pin_Label_Color") pStyle.Exp_Pin_Label_Color = xml.Value;
                if (xml.Name == "Exp_Pin_Property_Color") pStyle.Exp_Pin_Property_Color = xml.Value;
                if (xml.Name == "Exp_Body_Color_Code") pStyle.Exp_Body_Color_Code = xml.Value;
                if (xml.Name == "Exp_Body_Label_Color_Code") pStyle.Exp_Body_Label_Color_Code = xml.Value;
                if (xml.Name == "Exp_Body_Property_Color_Code") pStyle.Exp_Body_Property_Color_Code = xml.Value;
                if (xml.Name == "Exp_Pin_Color_Code") pStyle.Exp_Pin_Color_Code = xml.Value;
                if (xml.Name == "Exp_Pin_Label_Color_Code") pStyle.Exp_Pin_Label_Color_Code = xml.Value;
                if (xml.Name == "Exp_Pin_Property_Color_Code") pStyle.Exp_Pin_Property_Color_Code = xml.Value;
                if (xml.Name == "Exp_Part_Uppercase") pStyle.Exp_Part_Uppercase = xml.Value;
                if (xml.Name == "Exp_Pin_Uppercase") pStyle.Exp_Pin_Uppercase = xml.Value;
                if (xml.Name == "Exp_PN_Property") pStyle.Exp_PN_Property = xml.Value;
                if (xml.Name == "Exp_Wide_Body_Paths") pStyle.Exp_Wide_Body_Paths = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Style") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // PinNameMapping and PartNameMapping are reached only from here, and
                            // each mapping becomes its own object in the style's lists.
                            if (xml.Name == "PinNameMapping")
                            {
                                var eAdd = dbPinNameMapping.Create(pStyle.lPinNameMapping);
                                reader_PinNameMapping(xml, eAdd);
                            }
                            if (xml.Name == "PartNameMapping")
                            {
                                var eAdd = dbPartNameMapping.Create(pStyle.lPartNameMapping);
                                reader_PartNameMapping(xml, eAdd);
                            }
                            if (xml.Name == "Property")
                            {
                                var eAdd = dbProperty.CreateAny(pStyle.lProperty, "");
                                reader_Property(xml, eAdd);
                            }
                            if (xml.Name == "Attribute")
                            {
                                var eAdd = dbAttribute.CreateAny(pStyle.lAttribute, "");
                                reader_Attribute(xml, eAdd);
                            }
                            if (xml.Name == "PptRecord")
                            {
                                var eAdd = dbPptRecord.CreateAny(pStyle.lPptRecord, "");
                                reader_PptRecord(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Undo for reader_Top. row, column and access are converted, and value is text.
        /// </summary>
        public static void reader_Undo(XmlTextReader xml, dbUndo pUndo)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "row") pUndo.row = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "column") pUndo.column = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "access") pUndo.access = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pUndo.value = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Undo") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Undo1 for reader_Top. row and column are converted and value is text. Unlike
        /// Undo, there is no access attribute.
        /// </summary>
        public static void reader_Undo1(XmlTextReader xml, dbUndo1 pUndo1)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "row") pUndo1.row = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "column") pUndo1.column = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pUndo1.value = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Undo1") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Undo2 with the same three attributes as Undo1, into its own type and list.
        /// </summary>
        public static void reader_Undo2(XmlTextReader xml, dbUndo2 pUndo2)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "row") pUndo2.row = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "column") pUndo2.column = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pUndo2.value = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Undo2") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Undo3 with the same three attributes as Undo1.
        /// </summary>
        public static void reader_Undo3(XmlTextReader xml, dbUndo3 pUndo3)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "row") pUndo3.row = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "column") pUndo3.column = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pUndo3.value = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Undo3") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads an Undo4 with the same three attributes as Undo1.
        /// </summary>
        public static void reader_Undo4(XmlTextReader xml, dbUndo4 pUndo4)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "row") pUndo4.row = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "column") pUndo4.column = Extract.MMtoDBU(xml.Value);
                if (xml.Name == "value") pUndo4.value = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Undo4") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Document for reader_Documents and for a Document nested inside a Document. name,
        /// address, picture and docAddress are kept as text.
        /// </summary>
        public static void reader_Document(XmlTextReader xml, dbDocument pDocument)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pDocument.name = xml.Value;
                if (xml.Name == "address") pDocument.address = xml.Value;
                if (xml.Name == "picture") pDocument.picture = xml.Value;
                if (xml.Name == "docAddress") pDocument.docAddress = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Document") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            // A nested Document recurses into pDocument.lDocument and ends on its
                            // own end tag, so document trees of any depth are rebuilt.
                            if (xml.Name == "Document")
                            {
                                var eAdd = dbDocument.CreateAny(pDocument.lDocument, "");
                                reader_Document(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads Documents for reader_Top, collecting Document children and keeping no attribute.
        /// </summary>
        public static void reader_Documents(XmlTextReader xml, dbDocuments pDocuments)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Documents") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Document")
                            {
                                var eAdd = dbDocument.CreateAny(pDocuments.lDocument, "");
                                reader_Document(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Handles the outermost Top element, and no other method in this class calls it. The
        /// reader must already sit on the Top start tag. The method returns on the Top end tag,
        /// leaving anything after it unread, and it keeps no attribute of Top.
        /// </summary>
        public static void reader_Top(XmlTextReader xml, dbTop pTop)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Top") { return; } break; }
                    // Top accepts 32 child kinds. A tag such as Pack lands in a different list
                    // depending on where it sits: directly here in pTop.lPack, under Packs, under
                    // Library or under PartLib.
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "PartLib")
                            {
                                var eAdd = dbPartLib.CreateAny(pTop.lPartLib, "");
                                reader_PartLib(xml, eAdd);
                            }
                            if (xml.Name == "Library")
                            {
                                var eAdd = dbLibrary.CreateAny(pTop.lLibrary, "");
                                reader_Library(xml, eAdd);
                            }
                            if (xml.Name == "Table")
                            {
                                var eAdd = dbTable.CreateAny(pTop.lTable, "");
                                reader_Table(xml, eAdd);
                            }
                            if (xml.Name == "Part")
                            {
                                var eAdd = dbPart.CreateAny(pTop.lPart, "");
                                reader_Part(xml, eAdd);
                            }
                            if (xml.Name == "Pack")
                            {
                                var eAdd = dbPack.CreateAny(pTop.lPack, "");
                                reader_Pack(xml, eAdd);
                            }
                            if (xml.Name == "PadStack")
                            {
                                var eAdd = dbPadStack.CreateAny(pTop.lPadStack, "");
                                reader_PadStack(xml, eAdd);
                            }
                            if (xml.Name == "View")
                            {
                                var eAdd = dbView.CreateAny(pTop.lView, "");
                                reader_View(xml, eAdd);
                            }
                            if (xml.Name == "WireLayer")
                            {
                                var eAdd = dbWireLayer.CreateAny(pTop.lWireLayer, "");
                                reader_WireLayer(xml, eAdd);
                            }
                            if (xml.Name == "Wire")
                            {
                                var eAdd = dbWire.CreateAny(pTop.lWire, "");
                                reader_Wire(xml, eAdd);
                            }
                            if (xml.Name == "Via")
                            {
                                var eAdd = dbVia.Create(pTop.lVia);
                                reader_Via(xml, eAdd);
                            }
                            if (xml.Name == "List")
                            {
                                var eAdd = dbList.CreateAny(pTop.lList, "");
                                reader_List(xml, eAdd);
                            }
                            // Undo through Undo4 are separate tags with separate readers and
                            // lists, matched by exact name, so Undo never matches Undo1.
                            if (xml.Name == "Undo")
                            {
                                var eAdd = dbUndo.Create(pTop.lUndo);
                                reader_Undo(xml, eAdd);
                            }
                            if (xml.Name == "Undo1")
                            {
                                var eAdd = dbUndo1.Create(pTop.lUndo1);
                                reader_Undo1(xml, eAdd);
                            }
                            if (xml.Name == "Undo2")
                            {
                                var eAdd = dbUndo2.Create(pTop.lUndo2);
                                reader_Undo2(xml, eAdd);
                            }
                            if (xml.Name == "Undo3")
                            {
                                var eAdd = dbUndo3.Create(pTop.lUndo3);
                                reader_Undo3(xml, eAdd);
                            }
                            if (xml.Name == "Undo4")
                            {
                                var eAdd = dbUndo4.Create(pTop.lUndo4);
                                reader_Undo4(xml, eAdd);
                            }
                            if (xml.Name == "UndoObjs")
                            {
                                var eAdd = dbUndoObjs.Create(pTop.lUndoObjs);
                                reader_UndoObjs(xml, eAdd);
                            }
                            if (xml.Name == "Message")
                            {
                                var eAdd = dbMessage.Create(pTop.lMessage);
                                reader_Message(xml, eAdd);
                            }
                            if (xml.Name == "LayerTables")
                            {
                                var eAdd = dbLayerTables.Create(pTop.lLayerTables);
                                reader_LayerTables(xml, eAdd);
                            }
                            if (xml.Name == "Style")
                            {
                                var eAdd = dbStyle.CreateAny(pTop.lStyle, "");
                                reader_Style(xml, eAdd);
                            }
                            if (xml.Name == "Packs")
                            {
                                var eAdd = dbPacks.Create(pTop.lPacks);
                                reader_Packs(xml, eAdd);
                            }
                            if (xml.Name == "ThermalPads")
                            {
                                var eAdd = dbThermalPads.Create(pTop.lThermalPads);
                                reader_ThermalPads(xml, eAdd);
                            }
                            if (xml.Name == "DrillTables")
                            {
                                var eAdd = dbDrillTables.Create(pTop.lDrillTables);
                                reader_DrillTables(xml, eAdd);
                            }
                            if (xml.Name == "Settings")
                            {
                                var eAdd = dbSettings.Create(pTop.lSettings);
                                reader_Settings(xml, eAdd);
                            }
                            if (xml.Name == "Rectangle")
                            {
                                var eAdd = dbRectangle.Create(pTop.lRectangle);
                                reader_Rectangle(xml, eAdd);
                            }
                            if (xml.Name == "Polygon")
                            {
                                var eAdd = dbPolygon.Create(pTop.lPolygon);
                                reader_Polygon(xml, eAdd);
                            }
                            if (xml.Name == "Path")
                            {
                                var eAdd = dbPath.Create(pTop.lPath);
                                reader_Path(xml, eAdd);
                            }
                            if (xml.Name == "Arc")
                            {
                                var eAdd = dbArc.Create(pTop.lArc);
                                reader_Arc(xml, eAdd);
                            }
                            if (xml.Name == "Label")
                            {
                                var eAdd = dbLabel.Create(pTop.lLabel);
                                reader_Label(xml, eAdd);
                            }
                            if (xml.Name == "Layer")
                            {
                                var eAdd = dbLayer.CreateAny(pTop.lLayer, "");
                                reader_Layer(xml, eAdd);
                            }
                            if (xml.Name == "Documents")
                            {
                                var eAdd = dbDocuments.Create(pTop.lDocuments);
                                reader_Documents(xml, eAdd);
                            }
                            if (xml.Name == "Projects")
                            {
                                var eAdd = dbProjects.Create(pTop.lProjects);
                                reader_Projects(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a Project for reader_Projects. name, vendor, address and exported are all kept as
        /// text. vendor stays as text here, while reader_Library converts the same attribute name.
        /// </summary>
        public static void reader_Project(XmlTextReader xml, dbProject pProject)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pProject.name = xml.Value;
                if (xml.Name == "vendor") pProject.vendor = xml.Value;
                if (xml.Name == "address") pProject.address = xml.Value;
                if (xml.Name == "exported") pProject.exported = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Project") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads Projects for reader_Top, collecting Project children and keeping no attribute.
        /// </summary>
        public static void reader_Projects(XmlTextReader xml, dbProjects pProjects)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "Projects") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "Project")
                            {
                                var eAdd = dbProject.CreateAny(pProjects.lProject, "");
                                reader_Project(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a BoardSearchPath into a dbBoardSearchPath. name and path are text, and File
        /// children go to lFile.
        /// </summary>
        public static void reader_BoardSearchPath(XmlTextReader xml, dbBoardSearchPath pBoardSearchPath)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pBoardSearchPath.name = xml.Value;
                if (xml.Name == "path") pBoardSearchPath.path = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "BoardSearchPath") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "File")
                            {
                                var eAdd = dbFile.CreateAny(pBoardSearchPath.lFile, "");
                                reader_File(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads BoardSearchPaths, collecting BoardSearchPath children and keeping no attribute.
        /// </summary>
        public static void reader_BoardSearchPaths(XmlTextReader xml, dbBoardSearchPaths pBoardSearchPaths)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "BoardSearchPaths") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "BoardSearchPath")
                            {
                                var eAdd = dbBoardSearchPath.CreateAny(pBoardSearchPaths.lBoardSearchPath, "");
                                reader_BoardSearchPath(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a SymbolSearchPath in the same way as BoardSearchPath, with name and path as text
        /// and File children.
        /// </summary>
        public static void reader_SymbolSearchPath(XmlTextReader xml, dbSymbolSearchPath pSymbolSearchPath)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pSymbolSearchPath.name = xml.Value;
                if (xml.Name == "path") pSymbolSearchPath.path = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "SymbolSearchPath") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "File")
                            {
                                var eAdd = dbFile.CreateAny(pSymbolSearchPath.lFile, "");
                                reader_File(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads SymbolSearchPaths, collecting SymbolSearchPath children.
        /// </summary>
        public static void reader_SymbolSearchPaths(XmlTextReader xml, dbSymbolSearchPaths pSymbolSearchPaths)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "SymbolSearchPaths") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "SymbolSearchPath")
                            {
                                var eAdd = dbSymbolSearchPath.CreateAny(pSymbolSearchPaths.lSymbolSearchPath, "");
                                reader_SymbolSearchPath(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads a PadSearchPath, keeping name and path as text and collecting File children.
        /// </summary>
        public static void reader_PadSearchPath(XmlTextReader xml, dbPadSearchPath pPadSearchPath)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
                if (xml.Name == "name") pPadSearchPath.name = xml.Value;
                if (xml.Name == "path") pPadSearchPath.path = xml.Value;
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PadSearchPath") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "File")
                            {
                                var eAdd = dbFile.CreateAny(pPadSearchPath.lFile, "");
                                reader_File(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Reads PadSearchPaths, collecting PadSearchPath children and keeping no attribute.
        /// </summary>
        public static void reader_PadSearchPaths(XmlTextReader xml, dbPadSearchPaths pPadSearchPaths)
        {
            int i;
            for (i = 0; i <= xml.AttributeCount - 1; i++)
            {
                xml.MoveToNextAttribute();
            }

            while (xml.Read())
            {
                switch (xml.NodeType)
                {
                    case XmlNodeType.EndElement:
                        { if (xml.Name == "PadSearchPaths") { return; } break; }
                    case XmlNodeType.Element:
                        {
                            if (xml.Name == "PadSearchPath")
                            {
                                var eAdd = dbPadSearchPath.CreateAny(pPadSearchPaths.lPadSearchPath, "");
                                reader_PadSearchPath(xml, eAdd);
                            }
                            break;
                        }
                }
            }
        }
    }
}
