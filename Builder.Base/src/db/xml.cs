/*
 * Turns an in-memory design database into a nested, tag-per-element text dump, sent through the
 * StreamWriter each method receives. Each writer turns one object's scalar fields into attribute
 * lines. It then walks that object's child lists in a fixed order and calls the matching writer
 * for every entry, so output is produced depth first and each child is closed before its next
 * sibling opens. writer_Top is the widest entry point, but any writer can be called alone to dump
 * one subtree. No state is shared apart from the stream. Several writers reach each other in
 * cycles (View, Pin, Inst and Wire, and Pack or PadStack back to View), so the graph handed in
 * must be a tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security;
using System.Windows.Forms;

namespace Builder.Base.db
{
    /// <summary>
    /// Static writers that dump the in-memory library tree as XML-like text, one method per element
    /// type. Each writer prints an open tag, one attribute per line, a "&gt;" line, every child
    /// list in a fixed order, and then the closing tag. The writers only read the objects and never
    /// close or flush the stream; the caller owns the StreamWriter.
    /// </summary>
    public class xml
    {
        /// <summary>
        /// Leaf element: it has attributes but no children, so the close tag follows the "&gt;"
        /// line at once. Every writer shares this layout, and a reader of the dump can rely on it.
        /// </summary>
        public static void writer_PinNameMapping(StreamWriter fp, dbPinNameMapping pPinNameMapping)
        {
            // The open tag ends in a space with no ">", so the attribute lines that follow belong
            // to it. The tag stays open until the ">" line is written.
            fp.WriteLine("<PinNameMapping ");
            // Attribute values are joined in as they are, with no escaping. A value holding a
            // double quote or "<" or ">" is written unchanged inside the quotes. Concatenating a
            // null string gives an empty value, so this line does not throw on a null name.
            fp.WriteLine(" name=\"" + pPinNameMapping.name + "\"");
            // name and mapName are the whole content of this element. writer_Style writes one such
            // element for each entry of its lPinNameMapping list, so a style with three pin
            // mappings produces three separate PinNameMapping elements in list order.
            fp.WriteLine(" mapName=\"" + pPinNameMapping.mapName + "\"");
            // WriteLine already adds a line break, so the extra "\n" leaves a blank line after
            // each ">" and after each close tag. Every writer keeps this spacing, so the output
            // layout is the same for all elements.
            fp.WriteLine(">\n");
            // The close tag is written even though nothing is nested, rather than a self-closing
            // form. As a result, every element in the dump, leaf or not, ends with an explicit
            // close tag carrying its own name.
            fp.WriteLine("</PinNameMapping>\n");
        }
        /// <summary>
        /// Same layout as writer_PinNameMapping with only the tag changed. writer_Style is the only
        /// caller, and it writes every part mapping after all of its pin mappings.
        /// </summary>
        public static void writer_PartNameMapping(StreamWriter fp, dbPartNameMapping pPartNameMapping)
        {
            fp.WriteLine("<PartNameMapping ");
            fp.WriteLine(" name=\"" + pPartNameMapping.name + "\"");
            fp.WriteLine(" mapName=\"" + pPartNameMapping.mapName + "\"");
            // StreamWriter.WriteLine appends the writer's NewLine after the text. Where NewLine is
            // "\r\n", this line ends in a bare "\n" and the blank line after it ends in "\r\n".
            // For a mapping with name A and mapName B, the element takes seven lines: the open
            // tag, two attributes, ">", a blank line, the close tag and one more blank line.
            fp.WriteLine(">\n");
            fp.WriteLine("</PartNameMapping>\n");
        }
        public static void writer_SignalPin(StreamWriter fp, dbSignalPin pSignalPin)
        {
            // Reached only through writer_Gates, which writes all SignalPin entries of a gate
            // before that gate's Decals.
            fp.WriteLine("<SignalPin ");
            fp.WriteLine(" name=\"" + pSignalPin.name + "\"");
            fp.WriteLine(" pinNumber=\"" + pSignalPin.pinNumber + "\"");
            // gateSwap and pinSwap are joined with + and no ToString call, so a null reference
            // there prints as an empty value. A field written with an explicit ToString call
            // throws NullReferenceException if it holds a null reference, which stops the dump
            // inside a half-written element.
            fp.WriteLine(" gateSwap=\"" + pSignalPin.gateSwap + "\"");
            fp.WriteLine(" pinSwap=\"" + pSignalPin.pinSwap + "\"");
            // ToString on an enum field writes the member name, or the bare number when the value
            // has no named member.
            fp.WriteLine(" direction=\"" + pSignalPin.direction.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</SignalPin>\n");
        }
        /// <summary>
        /// Children are written in list order, with all UniqueValue entries first and then all
        /// Attribute entries. Reordering the loops changes the order of the dump but not its
        /// content.
        /// </summary>
        public static void writer_SignalPins(StreamWriter fp, dbSignalPins pSignalPins)
        {
            // Reached from writer_Part's lSignalPins loop. name is its only attribute, and its
            // UniqueValue children can nest further because writer_UniqueValue recurses into
            // itself.
            fp.WriteLine("<SignalPins ");
            fp.WriteLine(" name=\"" + pSignalPins.name + "\"");
            fp.WriteLine(">\n");
            // An empty list writes nothing between ">" and the close tag. A null list throws
            // NullReferenceException at Count before any child is written, and leaves the element
            // half written in the stream.
            for (int i0 = 0; i0 < pSignalPins.lUniqueValue.Count; i0++)
            {
                // Each element is cast to the listed type. An element of any other type throws
                // InvalidCastException partway through the element, and the file is left with an
                // unclosed tag.
                dbUniqueValue pUniqueValue = (dbUniqueValue)pSignalPins.lUniqueValue[i0];
                // writer_UniqueValue writes the whole UniqueValue subtree, including nested
                // entries, and returns only after closing it, so the next index starts at the same
                // nesting depth.
                writer_UniqueValue(fp, pUniqueValue);
            }
            // The Attribute loop starts only after every UniqueValue has been closed. The two
            // kinds therefore never interleave in the dump, even if they were added to the object
            // in mixed order.
            for (int i0 = 0; i0 < pSignalPins.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pSignalPins.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            // This close tag matches the open tag written at the top of the method. If any child
            // writer throws, this line is never reached and the SignalPins element stays open in
            // the stream.
            fp.WriteLine("</SignalPins>\n");
        }
        public static void writer_NCPins(StreamWriter fp, dbNCPins pNCPins)
        {
            // Reached from writer_Part's lNCPins loop. It has a name and only Attribute children,
            // so it is the SignalPins layout without UniqueValue entries.
            fp.WriteLine("<NCPins ");
            fp.WriteLine(" name=\"" + pNCPins.name + "\"");
            fp.WriteLine(">\n");
            // Count is read again before every pass. The loop covers exactly the entries present
            // at each check, and none of the writers add or remove entries themselves.
            for (int i0 = 0; i0 < pNCPins.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pNCPins.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            fp.WriteLine("</NCPins>\n");
        }
        /// <summary>
        /// Name nests recursively through lName. The tree must be acyclic: a Name that reaches
        /// itself through its children recurses until the stack overflows.
        /// </summary>
        public static void writer_Name(StreamWriter fp, dbName pName)
        {
            // Reached from writer_List and from its own lName loop below. The attribute lines mix
            // fields joined directly with fields converted through ToString.
            fp.WriteLine("<Name ");
            fp.WriteLine(" name=\"" + pName.name + "\"");
            fp.WriteLine(" aliasName=\"" + pName.aliasName + "\"");
            fp.WriteLine(" pinName=\"" + pName.pinName + "\"");
            fp.WriteLine(" pinNumber=\"" + pName.pinNumber + "\"");
            fp.WriteLine(" pinGroup=\"" + pName.pinGroup + "\"");
            fp.WriteLine(" prefix=\"" + pName.prefix + "\"");
            // pinType, direction and function go through ToString. If any of them is an enum, its
            // member name is written, as for SignalPin's direction.
            fp.WriteLine(" pinType=\"" + pName.pinType.ToString() + "\"");
            fp.WriteLine(" direction=\"" + pName.direction.ToString() + "\"");
            fp.WriteLine(" function=\"" + pName.function.ToString() + "\"");
            // msb, lsb and bitNumber go through ToString, while the string fields are joined
            // directly. A numeric field prints in the current culture, so a fractional value can
            // use "," instead of "." as its decimal separator.
            fp.WriteLine(" msb=\"" + pName.msb.ToString() + "\"");
            fp.WriteLine(" lsb=\"" + pName.lsb.ToString() + "\"");
            fp.WriteLine(" bitNumber=\"" + pName.bitNumber.ToString() + "\"");
            fp.WriteLine(">\n");
            // Nested names are written only after all attributes and the ">" line. A child Name
            // element therefore always sits inside its parent's tags, one level deeper for each
            // recursion.
            for (int i0 = 0; i0 < pName.lName.Count; i0++)
            {
                dbName pName1 = (dbName)pName.lName[i0];
                // The recursive call writes the child's own nested names before it returns. For a
                // Name with children B and C, where B has a child D, the order in the dump is B,
                // D, C.
                writer_Name(fp, pName1);
            }
            fp.WriteLine("</Name>\n");
        }
        /// <summary>
        /// Key writes its own Value and Place children before its nested Keys, so the output is
        /// depth first. Each nested Key is fully closed before the next sibling starts.
        /// </summary>
        public static void writer_Key(StreamWriter fp, dbKey pKey)
        {
            // Reached from writer_List and from its own lKey loop further down.
            fp.WriteLine("<Key ");
            fp.WriteLine(" name=\"" + pKey.name + "\"");
            fp.WriteLine(" pinName=\"" + pKey.pinName + "\"");
            fp.WriteLine(" pinNumber=\"" + pKey.pinNumber + "\"");
            fp.WriteLine(" pinGroup=\"" + pKey.pinGroup + "\"");
            // counter is written with ToString like the other numeric fields. The writers never
            // change it, so the dump shows the value exactly as it stands in memory at the time of
            // the call.
            fp.WriteLine(" counter=\"" + pKey.counter.ToString() + "\"");
            fp.WriteLine(" direction=\"" + pKey.direction.ToString() + "\"");
            fp.WriteLine(" function=\"" + pKey.function.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pKey.lValue.Count; i0++)
            {
                dbValue pValue = (dbValue)pKey.lValue[i0];
                // writer_Value recurses through each value's own lValue, so any Value here may
                // expand into a subtree before the Place entries start.
                writer_Value(fp, pValue);
            }
            for (int i0 = 0; i0 < pKey.lPlace.Count; i0++)
            {
                dbPlace pPlace = (dbPlace)pKey.lPlace[i0];
                // Place is a leaf, so each call adds exactly one element with three attributes and
                // no children.
                writer_Place(fp, pPlace);
            }
            for (int i0 = 0; i0 < pKey.lKey.Count; i0++)
            {
                dbKey pKey1 = (dbKey)pKey.lKey[i0];
                // A Key nested three levels deep is written inside three enclosing Key elements.
                // Each recursion adds one nesting level and one matching close tag.
                writer_Key(fp, pKey1);
            }
            fp.WriteLine("</Key>\n");
        }
        public static void writer_Cell(StreamWriter fp, dbCell pCell)
        {
            // Cell is a leaf. It writes geometry first (box and origin), then drawing fields, then
            // pad and pin fields, and it has no child lists.
            fp.WriteLine("<Cell ");
            // A box is written as "((x1:y1)(x2:y2))", corners in the order xy1 then xy2, with ":"
            // between the coordinates so that a comma decimal separator cannot split a pair. For
            // example, a box from (0,0) to (10,5) prints as bBox="((0:0)(10:5))".
            fp.WriteLine(" bBox=\"((" + pCell.bBox.xy1.x.ToString() + ":" + pCell.bBox.xy1.y.ToString() + ")(" + pCell.bBox.xy2.x.ToString() + ":" + pCell.bBox.xy2.y.ToString() + "))\"");
            // A point is written as "(x:y)". For example, an origin at (3,-2) prints as
            // origin="(3:-2)".
            fp.WriteLine(" origin=\"(" + pCell.origin.x.ToString() + ":" + pCell.origin.y.ToString() + ")\"");
            fp.WriteLine(" color=\"" + pCell.color.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pCell.fill.ToString() + "\"");
            fp.WriteLine(" pinType=\"" + pCell.pinType.ToString() + "\"");
            // padName and pinNumber are joined directly, so a null reference in either prints as
            // an empty value instead of throwing.
            fp.WriteLine(" padName=\"" + pCell.padName + "\"");
            fp.WriteLine(" pinNumber=\"" + pCell.pinNumber + "\"");
            // function, diffPair and diffPairSocket are joined without ToString. The + operator
            // calls ToString for non-string values anyway, so the result is the same as for the
            // other fields.
            fp.WriteLine(" function=\"" + pCell.function + "\"");
            fp.WriteLine(" diffPair=\"" + pCell.diffPair + "\"");
            fp.WriteLine(" diffPairSocket=\"" + pCell.diffPairSocket + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Cell>\n");
        }
        /// <summary>
        /// Inst recurses through lInst, and through Pin or View back into Inst. Pin and View can in
        /// turn contain Inst and Wire, so the object graph must form a tree, or the writers recurse
        /// without end.
        /// </summary>
        public static void writer_Inst(StreamWriter fp, dbInst pInst)
        {
            // Reached from writer_Pin, writer_View and its own lInst loop. It writes the longest
            // attribute list of the placement elements before its children.
            fp.WriteLine("<Inst ");
            fp.WriteLine(" name=\"" + pInst.name + "\"");
            fp.WriteLine(" aliasName=\"" + pInst.aliasName + "\"");
            fp.WriteLine(" refDesignator=\"" + pInst.refDesignator + "\"");
            fp.WriteLine(" gate=\"" + pInst.gate + "\"");
            fp.WriteLine(" designator=\"" + pInst.designator + "\"");
            fp.WriteLine(" libName=\"" + pInst.libName + "\"");
            fp.WriteLine(" partName=\"" + pInst.partName + "\"");
            fp.WriteLine(" viewName=\"" + pInst.viewName + "\"");
            // bBox uses the same "((x1:y1)(x2:y2))" form as Cell. origin and offset are both
            // points in "(x:y)" form, so an instance at (100,50) with offset (5,0) prints
            // origin="(100:50)" and offset="(5:0)".
            fp.WriteLine(" bBox=\"((" + pInst.bBox.xy1.x.ToString() + ":" + pInst.bBox.xy1.y.ToString() + ")(" + pInst.bBox.xy2.x.ToString() + ":" + pInst.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" origin=\"(" + pInst.origin.x.ToString() + ":" + pInst.origin.y.ToString() + ")\"");
            fp.WriteLine(" offset=\"(" + pInst.offset.x.ToString() + ":" + pInst.offset.y.ToString() + ")\"");
            // rotation, mirror, status and array go through ToString one after another. The
            // attribute names are fixed literals, so renaming a field changes the dump only if the
            // matching literal is changed as well.
            fp.WriteLine(" rotation=\"" + pInst.rotation.ToString() + "\"");
            fp.WriteLine(" mirror=\"" + pInst.mirror.ToString() + "\"");
            fp.WriteLine(" status=\"" + pInst.status.ToString() + "\"");
            fp.WriteLine(" array=\"" + pInst.array.ToString() + "\"");
            // msb, lsb and bitNumber come last, in the same order as in writer_Name. writer_Pin
            // uses a different order for the same three fields.
            fp.WriteLine(" msb=\"" + pInst.msb.ToString() + "\"");
            fp.WriteLine(" lsb=\"" + pInst.lsb.ToString() + "\"");
            fp.WriteLine(" bitNumber=\"" + pInst.bitNumber.ToString() + "\"");
            fp.WriteLine(">\n");
            // Child order for Inst: properties, labels, shapes (rectangle, polygon, path, arc),
            // attributes, pins, views, then nested instances.
            for (int i0 = 0; i0 < pInst.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pInst.lProperty[i0];
                // Properties are the first children, before any labels or shapes, so a reader
                // meets an instance's property values before its geometry.
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pInst.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pInst.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pInst.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pInst.lRectangle[i0];
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pInst.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pInst.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pInst.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pInst.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pInst.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pInst.lArc[i0];
                // Arcs close the shape group. Rectangles, polygons, paths and arcs each get a
                // separate loop, so all shapes of one kind are written together whatever order
                // they were created in.
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pInst.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pInst.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pInst.lPin.Count; i0++)
            {
                dbPin pPin = (dbPin)pInst.lPin[i0];
                // writer_Pin can in turn write Inst and Wire elements from the pin's own lists, so
                // a single pin entry may expand into a large subtree here.
                writer_Pin(fp, pPin);
            }
            for (int i0 = 0; i0 < pInst.lView.Count; i0++)
            {
                dbView pView = (dbView)pInst.lView[i0];
                // A View here can hold further Inst entries, which call back into writer_Inst.
                // Each call still writes its own close tag before returning, so the nesting stays
                // balanced.
                writer_View(fp, pView);
            }
            for (int i0 = 0; i0 < pInst.lInst.Count; i0++)
            {
                dbInst pInst1 = (dbInst)pInst.lInst[i0];
                // Nested instances come last, so all of an instance's own pins and views are
                // closed before any child instance opens.
                writer_Inst(fp, pInst1);
            }
            // Written only after every child list has been walked. An exception in any nested
            // writer skips it and leaves this Inst element unclosed.
            fp.WriteLine("</Inst>\n");
        }
        public static void writer_Port(StreamWriter fp, dbPort pPort)
        {
            // Port is a leaf with a box, names, three points and several fields converted through
            // ToString. It is reached only from writer_View's lPort loop.
            fp.WriteLine("<Port ");
            fp.WriteLine(" bBox=\"((" + pPort.bBox.xy1.x.ToString() + ":" + pPort.bBox.xy1.y.ToString() + ")(" + pPort.bBox.xy2.x.ToString() + ":" + pPort.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" portName=\"" + pPort.portName + "\"");
            fp.WriteLine(" aliasName=\"" + pPort.aliasName + "\"");
            fp.WriteLine(" instName=\"" + pPort.instName + "\"");
            fp.WriteLine(" partType=\"" + pPort.partType.ToString() + "\"");
            // origin, hotSpot and labelOrigin are three independent points, each in "(x:y)" form.
            // A port at (0,0) with a hot spot at (-10,0) prints origin="(0:0)" and
            // hotSpot="(-10:0)".
            fp.WriteLine(" origin=\"(" + pPort.origin.x.ToString() + ":" + pPort.origin.y.ToString() + ")\"");
            fp.WriteLine(" hotSpot=\"(" + pPort.hotSpot.x.ToString() + ":" + pPort.hotSpot.y.ToString() + ")\"");
            fp.WriteLine(" labelOrigin=\"(" + pPort.labelOrigin.x.ToString() + ":" + pPort.labelOrigin.y.ToString() + ")\"");
            fp.WriteLine(" labelJustify=\"" + pPort.labelJustify.ToString() + "\"");
            fp.WriteLine(" rotation=\"" + pPort.rotation.ToString() + "\"");
            fp.WriteLine(" direction=\"" + pPort.direction.ToString() + "\"");
            fp.WriteLine(" access=\"" + pPort.access.ToString() + "\"");
            // libName, partName and viewName are joined directly. The port refers to a library,
            // part and view only by these text values, not by nesting them.
            fp.WriteLine(" libName=\"" + pPort.libName + "\"");
            fp.WriteLine(" partName=\"" + pPort.partName + "\"");
            fp.WriteLine(" viewName=\"" + pPort.viewName + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Port>\n");
        }
        /// <summary>
        /// Node is a leaf. Its connectivity is written only as names (instName, signalName, pinName
        /// and the like), never as a reference to the objects it names.
        /// </summary>
        public static void writer_Node(StreamWriter fp, dbNode pNode)
        {
            // Reached from writer_WireSegment, writer_Wire and writer_Pin, each of which writes
            // its nodes as leaf elements.
            fp.WriteLine("<Node ");
            fp.WriteLine(" instName=\"" + pNode.instName + "\"");
            fp.WriteLine(" refDesg=\"" + pNode.refDesg + "\"");
            fp.WriteLine(" signalName=\"" + pNode.signalName + "\"");
            fp.WriteLine(" portName=\"" + pNode.portName + "\"");
            fp.WriteLine(" pinName=\"" + pNode.pinName + "\"");
            fp.WriteLine(" pinNumber=\"" + pNode.pinNumber + "\"");
            fp.WriteLine(" blockName=\"" + pNode.blockName + "\"");
            // pinDirection is the only Node field converted with ToString. All the other Node
            // fields are joined directly.
            fp.WriteLine(" pinDirection=\"" + pNode.pinDirection.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Node>\n");
        }
        /// <summary>
        /// WireSegment writes its points first, so the geometry comes before the labels, connect
        /// dots and nodes attached to it.
        /// </summary>
        public static void writer_WireSegment(StreamWriter fp, dbWireSegment pWireSegment)
        {
            // Reached from writer_WireLayer, writer_Wire and writer_View, so one segment object
            // listed in several of those places is written once per listing.
            fp.WriteLine("<WireSegment ");
            // width, color, wireType and length are all converted with ToString. A fractional
            // width or length follows the current culture's decimal separator.
            fp.WriteLine(" width=\"" + pWireSegment.width.ToString() + "\"");
            fp.WriteLine(" color=\"" + pWireSegment.color.ToString() + "\"");
            fp.WriteLine(" wireType=\"" + pWireSegment.wireType.ToString() + "\"");
            fp.WriteLine(" length=\"" + pWireSegment.length.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pWireSegment.lPoints.Count; i0++)
            {
                dbPoints pPoints = (dbPoints)pWireSegment.lPoints[i0];
                // Each Points entry is one vertex element. A segment from (0,0) to (20,0) yields
                // two Points elements in list order, and the writer neither sorts nor merges them.
                writer_Points(fp, pPoints);
            }
            for (int i0 = 0; i0 < pWireSegment.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pWireSegment.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pWireSegment.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pWireSegment.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pWireSegment.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pWireSegment.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pWireSegment.lConnectDot.Count; i0++)
            {
                dbConnectDot pConnectDot = (dbConnectDot)pWireSegment.lConnectDot[i0];
                // Connect dots are written after attributes and before nodes. writer_ConnectDot is
                // a leaf, so each entry adds exactly one element.
                writer_ConnectDot(fp, pConnectDot);
            }
            for (int i0 = 0; i0 < pWireSegment.lNode.Count; i0++)
            {
                dbNode pNode = (dbNode)pWireSegment.lNode[i0];
                // Nodes come last in a segment, so the connectivity names they carry appear after
                // all of the segment's geometry and text.
                writer_Node(fp, pNode);
            }
            fp.WriteLine("</WireSegment>\n");
        }
        /// <summary>
        /// WireLayer groups segments, polygons, arcs and labels. The segments are written in full
        /// here, and again under Wire or View if the same objects are also listed there; nothing is
        /// deduplicated.
        /// </summary>
        public static void writer_WireLayer(StreamWriter fp, dbWireLayer pWireLayer)
        {
            // Reached from writer_Wire and writer_Top. name, color and length are its only
            // attributes.
            fp.WriteLine("<WireLayer ");
            fp.WriteLine(" name=\"" + pWireLayer.name + "\"");
            fp.WriteLine(" color=\"" + pWireLayer.color.ToString() + "\"");
            fp.WriteLine(" length=\"" + pWireLayer.length.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pWireLayer.lWireSegment.Count; i0++)
            {
                dbWireSegment pWireSegment = (dbWireSegment)pWireLayer.lWireSegment[i0];
                // Each segment is written in full, including its points, properties, labels,
                // attributes, connect dots and nodes.
                writer_WireSegment(fp, pWireSegment);
            }
            for (int i0 = 0; i0 < pWireLayer.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pWireLayer.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pWireLayer.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pWireLayer.lArc[i0];
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pWireLayer.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pWireLayer.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            // Polygons, arcs and labels of the layer have all been written by this point; nothing
            // else belongs to a WireLayer.
            fp.WriteLine("</WireLayer>\n");
        }
        public static void writer_Via(StreamWriter fp, dbVia pVia)
        {
            // Via is a leaf reached from writer_Wire, writer_View and writer_Top. It records
            // partName, an origin point and a rotation.
            fp.WriteLine("<Via ");
            fp.WriteLine(" partName=\"" + pVia.partName + "\"");
            fp.WriteLine(" origin=\"(" + pVia.origin.x.ToString() + ":" + pVia.origin.y.ToString() + ")\"");
            fp.WriteLine(" rotation=\"" + pVia.rotation.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Via>\n");
        }
        public static void writer_Splitter(StreamWriter fp, dbSplitter pSplitter)
        {
            // Splitter is a leaf reached from writer_Wire and writer_View. Its origin uses the
            // same "(x:y)" point form as elsewhere.
            fp.WriteLine("<Splitter ");
            fp.WriteLine(" origin=\"(" + pSplitter.origin.x.ToString() + ":" + pSplitter.origin.y.ToString() + ")\"");
            fp.WriteLine(" rotation=\"" + pSplitter.rotation.ToString() + "\"");
            // label is joined directly, so a null reference prints as an empty value rather than
            // throwing.
            fp.WriteLine(" label=\"" + pSplitter.label + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Splitter>\n");
        }
        public static void writer_ConnectDot(StreamWriter fp, dbConnectDot pConnectDot)
        {
            // ConnectDot is a leaf reached from writer_WireSegment and writer_View. It carries two
            // separate points, origin and labelOrigin.
            fp.WriteLine("<ConnectDot ");
            fp.WriteLine(" name=\"" + pConnectDot.name + "\"");
            fp.WriteLine(" connectType=\"" + pConnectDot.connectType.ToString() + "\"");
            fp.WriteLine(" tapType=\"" + pConnectDot.tapType.ToString() + "\"");
            fp.WriteLine(" tapRotate=\"" + pConnectDot.tapRotate.ToString() + "\"");
            fp.WriteLine(" origin=\"(" + pConnectDot.origin.x.ToString() + ":" + pConnectDot.origin.y.ToString() + ")\"");
            // labelOrigin is written right after origin in the same "(x:y)" form. A dot at (5,5)
            // with its label at (7,3) prints origin="(5:5)" and labelOrigin="(7:3)".
            fp.WriteLine(" labelOrigin=\"(" + pConnectDot.labelOrigin.x.ToString() + ":" + pConnectDot.labelOrigin.y.ToString() + ")\"");
            fp.WriteLine(" justify=\"" + pConnectDot.justify.ToString() + "\"");
            fp.WriteLine(" rotation=\"" + pConnectDot.rotation.ToString() + "\"");
            fp.WriteLine(" height=\"" + pConnectDot.height.ToString() + "\"");
            fp.WriteLine(" visibility=\"" + pConnectDot.visibility.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</ConnectDot>\n");
        }
        /// <summary>
        /// Wire recurses through lWire. A wire's children are written in a fixed order: sub-wires,
        /// nodes, layers, segments, splitters, attributes, properties, labels and vias.
        /// </summary>
        public static void writer_Wire(StreamWriter fp, dbWire pWire)
        {
            // Reached from writer_Pin, writer_View, writer_Top and its own lWire loop.
            fp.WriteLine("<Wire ");
            fp.WriteLine(" name=\"" + pWire.name + "\"");
            fp.WriteLine(" aliasName=\"" + pWire.aliasName + "\"");
            fp.WriteLine(" busName=\"" + pWire.busName + "\"");
            // The box comes before the type fields. Its four coordinates use the same ":"
            // separator as every other box in the dump.
            fp.WriteLine(" bBox=\"((" + pWire.bBox.xy1.x.ToString() + ":" + pWire.bBox.xy1.y.ToString() + ")(" + pWire.bBox.xy2.x.ToString() + ":" + pWire.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" wireType=\"" + pWire.wireType.ToString() + "\"");
            fp.WriteLine(" wireReg=\"" + pWire.wireReg.ToString() + "\"");
            fp.WriteLine(" bitNumber=\"" + pWire.bitNumber.ToString() + "\"");
            fp.WriteLine(" width=\"" + pWire.width.ToString() + "\"");
            fp.WriteLine(" msb=\"" + pWire.msb.ToString() + "\"");
            fp.WriteLine(" lsb=\"" + pWire.lsb.ToString() + "\"");
            fp.WriteLine(" color=\"" + pWire.color.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pWire.lWire.Count; i0++)
            {
                dbWire pWire1 = (dbWire)pWire.lWire[i0];
                // Sub-wires are written first. A bus wire whose lWire holds its bit wires prints
                // all the bit wires before its own nodes, layers and segments.
                writer_Wire(fp, pWire1);
            }
            for (int i0 = 0; i0 < pWire.lNode.Count; i0++)
            {
                dbNode pNode = (dbNode)pWire.lNode[i0];
                writer_Node(fp, pNode);
            }
            for (int i0 = 0; i0 < pWire.lWireLayer.Count; i0++)
            {
                dbWireLayer pWireLayer = (dbWireLayer)pWire.lWireLayer[i0];
                // Each WireLayer writes its own segments. A segment object listed both under a
                // layer and in this wire's lWireSegment therefore appears twice in the dump.
                writer_WireLayer(fp, pWireLayer);
            }
            for (int i0 = 0; i0 < pWire.lWireSegment.Count; i0++)
            {
                dbWireSegment pWireSegment = (dbWireSegment)pWire.lWireSegment[i0];
                // These are the segments held directly by the wire, written after all layers and
                // their segments have been closed.
                writer_WireSegment(fp, pWireSegment);
            }
            for (int i0 = 0; i0 < pWire.lSplitter.Count; i0++)
            {
                dbSplitter pSplitter = (dbSplitter)pWire.lSplitter[i0];
                writer_Splitter(fp, pSplitter);
            }
            for (int i0 = 0; i0 < pWire.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pWire.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pWire.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pWire.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pWire.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pWire.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pWire.lVia.Count; i0++)
            {
                dbVia pVia = (dbVia)pWire.lVia[i0];
                // Vias are the last child list of a wire, so the Wire close tag follows the last
                // Via element.
                writer_Via(fp, pVia);
            }
            fp.WriteLine("</Wire>\n");
        }
        /// <summary>
        /// Pointer carries no attributes, so only an empty element pair is written. This keeps the
        /// count of list entries visible in the dump.
        /// </summary>
        public static void writer_Pointer(StreamWriter fp, dbPointer pPointer)
        {
            // A List with four Pointer entries yields four empty Pointer elements and nothing else
            // about them. Reached only from writer_List.
            fp.WriteLine("<Pointer ");
            fp.WriteLine(">\n");
            fp.WriteLine("</Pointer>\n");
        }
        public static void writer_Integer(StreamWriter fp, dbInteger pInteger)
        {
            // Reached only from writer_List's lInteger loop. The single field goes through
            // ToString.
            fp.WriteLine("<Integer ");
            fp.WriteLine(" integer=\"" + pInteger.integer.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Integer>\n");
        }
        /// <summary>
        /// Value nests recursively through lValue, and the same acyclic rule applies.
        /// </summary>
        public static void writer_Value(StreamWriter fp, dbValue pValue)
        {
            // Reached from writer_Key, writer_Values, writer_List and its own lValue loop.
            fp.WriteLine("<Value ");
            // value is joined directly while offset goes through ToString, so only offset would
            // throw on a null reference.
            fp.WriteLine(" value=\"" + pValue.value + "\"");
            fp.WriteLine(" offset=\"" + pValue.offset.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pValue.lValue.Count; i0++)
            {
                dbValue pValue1 = (dbValue)pValue.lValue[i0];
                // Each nested Value is written fully, with its own nested values, before the loop
                // moves to the next index.
                writer_Value(fp, pValue1);
            }
            fp.WriteLine("</Value>\n");
        }
        public static void writer_UniqueValue(StreamWriter fp, dbUniqueValue pUniqueValue)
        {
            // Reached from writer_SignalPins, writer_Variance3, writer_Variance4 and its own
            // recursion. name is its only attribute.
            fp.WriteLine("<UniqueValue ");
            fp.WriteLine(" name=\"" + pUniqueValue.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pUniqueValue.lUniqueValue.Count; i0++)
            {
                dbUniqueValue pUniqueValue1 = (dbUniqueValue)pUniqueValue.lUniqueValue[i0];
                // The recursion ends at entries whose lUniqueValue is empty. Those entries write
                // only their open tag, name, ">" and close tag.
                writer_UniqueValue(fp, pUniqueValue1);
            }
            fp.WriteLine("</UniqueValue>\n");
        }
        public static void writer_Values(StreamWriter fp, dbValues pValues)
        {
            // Values has no attributes. It only wraps a list of Value elements and is reached from
            // writer_List.
            fp.WriteLine("<Values ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pValues.lValue.Count; i0++)
            {
                dbValue pValue = (dbValue)pValues.lValue[i0];
                writer_Value(fp, pValue);
            }
            fp.WriteLine("</Values>\n");
        }
        public static void writer_Points(StreamWriter fp, dbPoints pPoints)
        {
            // Points is a leaf reached from writer_WireSegment, writer_List, writer_Path and
            // writer_Polygon.
            fp.WriteLine("<Points ");
            fp.WriteLine(" xyType=\"" + pPoints.xyType.ToString() + "\"");
            fp.WriteLine(" angle=\"" + pPoints.angle.ToString() + "\"");
            // xy is one point. A vertex at (12.5,3) prints xy="(12.5:3)" under a culture using "."
            // as the decimal separator and xy="(12,5:3)" under one using ",". In both cases the
            // ":" still separates the two coordinates.
            fp.WriteLine(" xy=\"(" + pPoints.xy.x.ToString() + ":" + pPoints.xy.y.ToString() + ")\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Points>\n");
        }
        public static void writer_Place(StreamWriter fp, dbPlace pPlace)
        {
            // Place is a leaf reached only from writer_Key. symbol, location and side all go
            // through ToString.
            fp.WriteLine("<Place ");
            fp.WriteLine(" symbol=\"" + pPlace.symbol.ToString() + "\"");
            fp.WriteLine(" location=\"" + pPlace.location.ToString() + "\"");
            fp.WriteLine(" side=\"" + pPlace.side.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Place>\n");
        }
        public static void writer_Set(StreamWriter fp, dbSet pSet)
        {
            // Set is a leaf reached only from writer_List. name and value are joined directly,
            // while number goes through ToString.
            fp.WriteLine("<Set ");
            fp.WriteLine(" name=\"" + pSet.name + "\"");
            fp.WriteLine(" value=\"" + pSet.value + "\"");
            fp.WriteLine(" number=\"" + pSet.number.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Set>\n");
        }
        /// <summary>
        /// List writes every typed child list in turn. Usually only some of them are filled, and
        /// the empty ones write nothing.
        /// </summary>
        public static void writer_List(StreamWriter fp, dbList pList)
        {
            // Reached only from writer_Top. name is its one attribute, and the eleven typed loops
            // below supply all of its content.
            fp.WriteLine("<List ");
            fp.WriteLine(" name=\"" + pList.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pList.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pList.lAttribute[i0];
                // Attributes come first among a List's children, followed by properties, values
                // and the other kinds in the fixed order of the loops.
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pList.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pList.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pList.lValue.Count; i0++)
            {
                dbValue pValue = (dbValue)pList.lValue[i0];
                writer_Value(fp, pValue);
            }
            for (int i0 = 0; i0 < pList.lInteger.Count; i0++)
            {
                dbInteger pInteger = (dbInteger)pList.lInteger[i0];
                writer_Integer(fp, pInteger);
            }
            for (int i0 = 0; i0 < pList.lPoints.Count; i0++)
            {
                dbPoints pPoints = (dbPoints)pList.lPoints[i0];
                writer_Points(fp, pPoints);
            }
            for (int i0 = 0; i0 < pList.lName.Count; i0++)
            {
                dbName pName = (dbName)pList.lName[i0];
                writer_Name(fp, pName);
            }
            for (int i0 = 0; i0 < pList.lKey.Count; i0++)
            {
                dbKey pKey = (dbKey)pList.lKey[i0];
                writer_Key(fp, pKey);
            }
            for (int i0 = 0; i0 < pList.lPointer.Count; i0++)
            {
                dbPointer pPointer = (dbPointer)pList.lPointer[i0];
                writer_Pointer(fp, pPointer);
            }
            for (int i0 = 0; i0 < pList.lSet.Count; i0++)
            {
                dbSet pSet = (dbSet)pList.lSet[i0];
                writer_Set(fp, pSet);
            }
            for (int i0 = 0; i0 < pList.lValues.Count; i0++)
            {
                dbValues pValues = (dbValues)pList.lValues[i0];
                writer_Values(fp, pValues);
            }
            for (int i0 = 0; i0 < pList.lPin.Count; i0++)
            {
                dbPin pPin = (dbPin)pList.lPin[i0];
                // writer_Pin can expand into instances, wires and nested pins, so the List's pin
                // entries may carry whole subtrees.
                writer_Pin(fp, pPin);
            }
            // Reached only after all eleven child loops finish, so an empty List still produces a
            // balanced open and close pair.
            fp.WriteLine("</List>\n");
        }
        public static void writer_Rectangle(StreamWriter fp, dbRectangle pRectangle)
        {
            // Rectangle is a leaf reached from many containers (Inst, Polygon, Layer, Pin, View,
            // Table, UndoObj and Top). It writes one box and four drawing fields.
            fp.WriteLine("<Rectangle ");
            // For a rectangle from (0,0) to (40,20) this line prints bBox="((0:0)(40:20))". The
            // corners are written as stored, without reordering them.
            fp.WriteLine(" bBox=\"((" + pRectangle.bBox.xy1.x.ToString() + ":" + pRectangle.bBox.xy1.y.ToString() + ")(" + pRectangle.bBox.xy2.x.ToString() + ":" + pRectangle.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" color=\"" + pRectangle.color.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pRectangle.fill.ToString() + "\"");
            fp.WriteLine(" pattern=\"" + pRectangle.pattern.ToString() + "\"");
            fp.WriteLine(" width=\"" + pRectangle.width.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Rectangle>\n");
        }
        public static void writer_Path(StreamWriter fp, dbPath pPath)
        {
            // Path is reached from Inst, Shapes, Layer, Pin, View, Word, Table, HCut, VCut,
            // UndoObj and Top. It writes a box and drawing fields, then its vertices.
            fp.WriteLine("<Path ");
            fp.WriteLine(" bBox=\"((" + pPath.bBox.xy1.x.ToString() + ":" + pPath.bBox.xy1.y.ToString() + ")(" + pPath.bBox.xy2.x.ToString() + ":" + pPath.bBox.xy2.y.ToString() + "))\"");
            // layer is a scalar written with ToString here, separate from the Layer element that
            // writer_Layer produces.
            fp.WriteLine(" layer=\"" + pPath.layer.ToString() + "\"");
            fp.WriteLine(" color=\"" + pPath.color.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pPath.fill.ToString() + "\"");
            fp.WriteLine(" pattern=\"" + pPath.pattern.ToString() + "\"");
            fp.WriteLine(" width=\"" + pPath.width.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPath.lPoints.Count; i0++)
            {
                dbPoints pPoints = (dbPoints)pPath.lPoints[i0];
                // Vertices are written in list order. A path through (0,0), (10,0) and (10,10)
                // yields three Points elements in that sequence.
                writer_Points(fp, pPoints);
            }
            fp.WriteLine("</Path>\n");
        }
        /// <summary>
        /// Polygon writes its corner flags (lr, ll, ur, ul) next to cornerRadius and chamfer as
        /// plain ToString values. It then writes its points, rectangles, nested polygons and arcs,
        /// with nested polygons recursing.
        /// </summary>
        public static void writer_Polygon(StreamWriter fp, dbPolygon pPolygon)
        {
            // Reached from Inst, WireLayer, Shapes, Layer, Pin, View, UndoObj, Top and its own
            // lPolygon loop.
            fp.WriteLine("<Polygon ");
            fp.WriteLine(" bBox=\"((" + pPolygon.bBox.xy1.x.ToString() + ":" + pPolygon.bBox.xy1.y.ToString() + ")(" + pPolygon.bBox.xy2.x.ToString() + ":" + pPolygon.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" color=\"" + pPolygon.color.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pPolygon.fill.ToString() + "\"");
            fp.WriteLine(" pattern=\"" + pPolygon.pattern.ToString() + "\"");
            fp.WriteLine(" width=\"" + pPolygon.width.ToString() + "\"");
            // shape goes through ToString like the drawing fields above it, and it comes before
            // the corner fields.
            fp.WriteLine(" shape=\"" + pPolygon.shape.ToString() + "\"");
            fp.WriteLine(" cornerRadius=\"" + pPolygon.cornerRadius.ToString() + "\"");
            fp.WriteLine(" chamfer=\"" + pPolygon.chamfer.ToString() + "\"");
            fp.WriteLine(" lr=\"" + pPolygon.lr.ToString() + "\"");
            fp.WriteLine(" ll=\"" + pPolygon.ll.ToString() + "\"");
            fp.WriteLine(" ur=\"" + pPolygon.ur.ToString() + "\"");
            fp.WriteLine(" ul=\"" + pPolygon.ul.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPolygon.lPoints.Count; i0++)
            {
                dbPoints pPoints = (dbPoints)pPolygon.lPoints[i0];
                // Vertex points are the first children, so the outline of a polygon appears before
                // any rectangles, nested polygons or arcs inside it.
                writer_Points(fp, pPoints);
            }
            for (int i0 = 0; i0 < pPolygon.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pPolygon.lRectangle[i0];
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pPolygon.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon1 = (dbPolygon)pPolygon.lPolygon[i0];
                // A nested polygon sits inside its parent's tags, after the parent's points and
                // rectangles and before its arcs.
                writer_Polygon(fp, pPolygon1);
            }
            for (int i0 = 0; i0 < pPolygon.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pPolygon.lArc[i0];
                writer_Arc(fp, pArc);
            }
            fp.WriteLine("</Polygon>\n");
        }
        /// <summary>
        /// Arc writes three boxes (bBox, aBox, antiBox) in the same "((x1:y1)(x2:y2))" layout as
        /// the other boxes.
        /// </summary>
        public static void writer_Arc(StreamWriter fp, dbArc pArc)
        {
            // Arc is a leaf reached from Inst, WireLayer, Polygon, Shapes, Layer, Pin, View,
            // UndoObj and Top.
            fp.WriteLine("<Arc ");
            fp.WriteLine(" bBox=\"((" + pArc.bBox.xy1.x.ToString() + ":" + pArc.bBox.xy1.y.ToString() + ")(" + pArc.bBox.xy2.x.ToString() + ":" + pArc.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" aBox=\"((" + pArc.aBox.xy1.x.ToString() + ":" + pArc.aBox.xy1.y.ToString() + ")(" + pArc.aBox.xy2.x.ToString() + ":" + pArc.aBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" antiBox=\"((" + pArc.antiBox.xy1.x.ToString() + ":" + pArc.antiBox.xy1.y.ToString() + ")(" + pArc.antiBox.xy2.x.ToString() + ":" + pArc.antiBox.xy2.y.ToString() + "))\"");
            // startAngle and stopAngle are written as stored. No normalisation happens, so a
            // stored angle of 450 stays 450 in the dump.
            fp.WriteLine(" startAngle=\"" + pArc.startAngle.ToString() + "\"");
            fp.WriteLine(" stopAngle=\"" + pArc.stopAngle.ToString() + "\"");
            fp.WriteLine(" aType=\"" + pArc.aType.ToString() + "\"");
            fp.WriteLine(" color=\"" + pArc.color.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pArc.fill.ToString() + "\"");
            fp.WriteLine(" pattern=\"" + pArc.pattern.ToString() + "\"");
            fp.WriteLine(" width=\"" + pArc.width.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Arc>\n");
        }
        public static void writer_Label(StreamWriter fp, dbLabel pLabel)
        {
            // Label is a leaf reached from Inst, WireSegment, WireLayer, Wire, Shapes, Layer, Pin,
            // View, Table, UndoObj and Top.
            fp.WriteLine("<Label ");
            fp.WriteLine(" label=\"" + pLabel.label + "\"");
            fp.WriteLine(" aliasLabel=\"" + pLabel.aliasLabel + "\"");
            fp.WriteLine(" bBox=\"((" + pLabel.bBox.xy1.x.ToString() + ":" + pLabel.bBox.xy1.y.ToString() + ")(" + pLabel.bBox.xy2.x.ToString() + ":" + pLabel.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" origin=\"(" + pLabel.origin.x.ToString() + ":" + pLabel.origin.y.ToString() + ")\"");
            fp.WriteLine(" justify=\"" + pLabel.justify.ToString() + "\"");
            fp.WriteLine(" rotation=\"" + pLabel.rotation.ToString() + "\"");
            fp.WriteLine(" height=\"" + pLabel.height.ToString() + "\"");
            // font is joined directly while fontSize, right after it, goes through ToString.
            fp.WriteLine(" font=\"" + pLabel.font + "\"");
            fp.WriteLine(" fontSize=\"" + pLabel.fontSize.ToString() + "\"");
            fp.WriteLine(" color=\"" + pLabel.color.ToString() + "\"");
            fp.WriteLine(" labelType=\"" + pLabel.labelType.ToString() + "\"");
            fp.WriteLine(" visibility=\"" + pLabel.visibility.ToString() + "\"");
            // relativeOrigin goes through ToString as a single value, while offset right after it
            // is split into x and y.
            fp.WriteLine(" relativeOrigin=\"" + pLabel.relativeOrigin.ToString() + "\"");
            fp.WriteLine(" offset=\"(" + pLabel.offset.x.ToString() + ":" + pLabel.offset.y.ToString() + ")\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Label>\n");
        }
        /// <summary>
        /// Property has the same layout fields as Label, plus name, value and relativeOrder, in the
        /// same order Label uses.
        /// </summary>
        public static void writer_Property(StreamWriter fp, dbProperty pProperty)
        {
            // Reached from Inst, WireSegment, Wire, List, Constraint, Constraints, Layer, Pin,
            // View and Style.
            fp.WriteLine("<Property ");
            fp.WriteLine(" name=\"" + pProperty.name + "\"");
            fp.WriteLine(" aliasName=\"" + pProperty.aliasName + "\"");
            // value sits between aliasName and bBox, so the text fields are grouped before the
            // placement fields.
            fp.WriteLine(" value=\"" + pProperty.value + "\"");
            fp.WriteLine(" bBox=\"((" + pProperty.bBox.xy1.x.ToString() + ":" + pProperty.bBox.xy1.y.ToString() + ")(" + pProperty.bBox.xy2.x.ToString() + ":" + pProperty.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" origin=\"(" + pProperty.origin.x.ToString() + ":" + pProperty.origin.y.ToString() + ")\"");
            fp.WriteLine(" justify=\"" + pProperty.justify.ToString() + "\"");
            fp.WriteLine(" rotation=\"" + pProperty.rotation.ToString() + "\"");
            fp.WriteLine(" height=\"" + pProperty.height.ToString() + "\"");
            fp.WriteLine(" font=\"" + pProperty.font + "\"");
            fp.WriteLine(" fontSize=\"" + pProperty.fontSize.ToString() + "\"");
            fp.WriteLine(" color=\"" + pProperty.color.ToString() + "\"");
            fp.WriteLine(" labelType=\"" + pProperty.labelType.ToString() + "\"");
            fp.WriteLine(" visibility=\"" + pProperty.visibility.ToString() + "\"");
            fp.WriteLine(" relativeOrigin=\"" + pProperty.relativeOrigin.ToString() + "\"");
            fp.WriteLine(" offset=\"(" + pProperty.offset.x.ToString() + ":" + pProperty.offset.y.ToString() + ")\"");
            fp.WriteLine(" relativeOrder=\"" + pProperty.relativeOrder.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Property>\n");
        }
        public static void writer_Attribute(StreamWriter fp, dbAttribute pAttribute)
        {
            // Attribute is a leaf reached from many writers. name, value and owner are joined
            // directly, and labelType goes through ToString.
            fp.WriteLine("<Attribute ");
            fp.WriteLine(" name=\"" + pAttribute.name + "\"");
            fp.WriteLine(" value=\"" + pAttribute.value + "\"");
            fp.WriteLine(" owner=\"" + pAttribute.owner + "\"");
            fp.WriteLine(" labelType=\"" + pAttribute.labelType.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Attribute>\n");
        }
        public static void writer_Constraint(StreamWriter fp, dbConstraint pConstraint)
        {
            // Reached from writer_Constraints and writer_Pack. Its properties follow the four
            // scalar attributes.
            fp.WriteLine("<Constraint ");
            fp.WriteLine(" name=\"" + pConstraint.name + "\"");
            fp.WriteLine(" assignedName=\"" + pConstraint.assignedName + "\"");
            fp.WriteLine(" width=\"" + pConstraint.width.ToString() + "\"");
            fp.WriteLine(" height=\"" + pConstraint.height.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pConstraint.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pConstraint.lProperty[i0];
                // Each property is written with its full text layout fields, even when used as a
                // constraint value.
                writer_Property(fp, pProperty);
            }
            fp.WriteLine("</Constraint>\n");
        }
        public static void writer_Constraints(StreamWriter fp, dbConstraints pConstraints)
        {
            // Constraint children come first, each closed with its own properties, and then the
            // group's own properties follow.
            fp.WriteLine("<Constraints ");
            fp.WriteLine(" name=\"" + pConstraints.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pConstraints.lConstraint.Count; i0++)
            {
                dbConstraint pConstraint = (dbConstraint)pConstraints.lConstraint[i0];
                writer_Constraint(fp, pConstraint);
            }
            for (int i0 = 0; i0 < pConstraints.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pConstraints.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            fp.WriteLine("</Constraints>\n");
        }
        public static void writer_Shapes(StreamWriter fp, dbShapes pShapes)
        {
            // Reached only from writer_Part. It groups polygons, paths, arcs and labels in that
            // order.
            fp.WriteLine("<Shapes ");
            fp.WriteLine(" name=\"" + pShapes.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pShapes.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pShapes.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pShapes.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pShapes.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pShapes.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pShapes.lArc[i0];
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pShapes.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pShapes.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            fp.WriteLine("</Shapes>\n");
        }
        public static void writer_LayerTable(StreamWriter fp, dbLayerTable pLayerTable)
        {
            // Reached only from writer_LayerTables. Most fields are joined directly, and only
            // number, visibility, fill and selectable go through ToString.
            fp.WriteLine("<LayerTable ");
            fp.WriteLine(" name=\"" + pLayerTable.name + "\"");
            fp.WriteLine(" displayColor=\"" + pLayerTable.displayColor + "\"");
            fp.WriteLine(" printerColor=\"" + pLayerTable.printerColor + "\"");
            fp.WriteLine(" pattern=\"" + pLayerTable.pattern + "\"");
            fp.WriteLine(" purpose=\"" + pLayerTable.purpose + "\"");
            fp.WriteLine(" number=\"" + pLayerTable.number.ToString() + "\"");
            fp.WriteLine(" visibility=\"" + pLayerTable.visibility.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pLayerTable.fill.ToString() + "\"");
            fp.WriteLine(" selectable=\"" + pLayerTable.selectable.ToString() + "\"");
            fp.WriteLine(" allegroClass=\"" + pLayerTable.allegroClass + "\"");
            // allegro, expedition and pads are joined directly, so each prints whatever text its
            // field holds, or an empty value for a null reference.
            fp.WriteLine(" allegro=\"" + pLayerTable.allegro + "\"");
            fp.WriteLine(" expedition=\"" + pLayerTable.expedition + "\"");
            fp.WriteLine(" pads=\"" + pLayerTable.pads + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</LayerTable>\n");
        }
        public static void writer_LayerTables(StreamWriter fp, dbLayerTables pLayerTables)
        {
            // LayerTables has no attributes. It only wraps LayerTable entries, and writer_Top is
            // its only caller.
            fp.WriteLine("<LayerTables ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pLayerTables.lLayerTable.Count; i0++)
            {
                dbLayerTable pLayerTable = (dbLayerTable)pLayerTables.lLayerTable[i0];
                writer_LayerTable(fp, pLayerTable);
            }
            fp.WriteLine("</LayerTables>\n");
        }
        public static void writer_Layer(StreamWriter fp, dbLayer pLayer)
        {
            // Reached from writer_Pin, writer_View, writer_Variance8 and writer_Top.
            fp.WriteLine("<Layer ");
            fp.WriteLine(" name=\"" + pLayer.name + "\"");
            fp.WriteLine(" bBox=\"((" + pLayer.bBox.xy1.x.ToString() + ":" + pLayer.bBox.xy1.y.ToString() + ")(" + pLayer.bBox.xy2.x.ToString() + ":" + pLayer.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" color=\"" + pLayer.color.ToString() + "\"");
            fp.WriteLine(" visibility=\"" + pLayer.visibility.ToString() + "\"");
            fp.WriteLine(" fill=\"" + pLayer.fill.ToString() + "\"");
            fp.WriteLine(" pattern=\"" + pLayer.pattern.ToString() + "\"");
            fp.WriteLine(" purpose=\"" + pLayer.purpose.ToString() + "\"");
            fp.WriteLine(" selectable=\"" + pLayer.selectable.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pLayer.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pLayer.lRectangle[i0];
                // Rectangles open a layer's child list, followed by polygons and paths.
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pLayer.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pLayer.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pLayer.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pLayer.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pLayer.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pLayer.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pLayer.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pLayer.lArc[i0];
                // Layer writes labels before arcs, while writer_Inst writes labels before all of
                // its shapes. Where a child kind appears depends on the container.
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pLayer.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pLayer.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pLayer.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pLayer.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            // Written after properties and attributes, which end a Layer's children.
            fp.WriteLine("</Layer>\n");
        }
        /// <summary>
        /// Pin is the largest node. After its own fields it writes its shapes, attributes and
        /// properties, then layers, nested pins, nodes, instances and wires. Nested pins recurse,
        /// so pin trees must be acyclic.
        /// </summary>
        public static void writer_Pin(StreamWriter fp, dbPin pPin)
        {
            // Reached from writer_Inst, writer_List, writer_View, writer_Part, writer_UndoObj and
            // its own lPin loop.
            fp.WriteLine("<Pin ");
            fp.WriteLine(" bBox=\"((" + pPin.bBox.xy1.x.ToString() + ":" + pPin.bBox.xy1.y.ToString() + ")(" + pPin.bBox.xy2.x.ToString() + ":" + pPin.bBox.xy2.y.ToString() + "))\"");
            // bBox and cBox are two separate boxes in the same form. A pin with bBox (0,0)-(30,0)
            // and cBox (-2,-2)-(32,2) prints bBox="((0:0)(30:0))" and cBox="((-2:-2)(32:2))".
            fp.WriteLine(" cBox=\"((" + pPin.cBox.xy1.x.ToString() + ":" + pPin.cBox.xy1.y.ToString() + ")(" + pPin.cBox.xy2.x.ToString() + ":" + pPin.cBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" color=\"" + pPin.color.ToString() + "\"");
            fp.WriteLine(" row=\"" + pPin.row.ToString() + "\"");
            fp.WriteLine(" portName=\"" + pPin.portName + "\"");
            fp.WriteLine(" busName=\"" + pPin.busName + "\"");
            // portName, busName and signalName are joined directly and carry connectivity as text
            // only.
            fp.WriteLine(" signalName=\"" + pPin.signalName + "\"");
            fp.WriteLine(" pinName=\"" + pPin.pinName + "\"");
            fp.WriteLine(" aliasName=\"" + pPin.aliasName + "\"");
            fp.WriteLine(" annotatedName=\"" + pPin.annotatedName + "\"");
            fp.WriteLine(" pinText=\"" + pPin.pinText + "\"");
            fp.WriteLine(" signalType=\"" + pPin.signalType.ToString() + "\"");
            fp.WriteLine(" pinType=\"" + pPin.pinType.ToString() + "\"");
            // bitNumber comes before msb and lsb here, while writer_Name and writer_Inst write
            // msb, lsb and then bitNumber.
            fp.WriteLine(" bitNumber=\"" + pPin.bitNumber.ToString() + "\"");
            fp.WriteLine(" msb=\"" + pPin.msb.ToString() + "\"");
            fp.WriteLine(" lsb=\"" + pPin.lsb.ToString() + "\"");
            fp.WriteLine(" padType=\"" + pPin.padType.ToString() + "\"");
            fp.WriteLine(" padName=\"" + pPin.padName + "\"");
            fp.WriteLine(" pinNumber=\"" + pPin.pinNumber + "\"");
            fp.WriteLine(" pinNumberSwaps=\"" + pPin.pinNumberSwaps + "\"");
            // hotSpot precedes origin here, the reverse of the order writer_Port uses for the same
            // two points.
            fp.WriteLine(" hotSpot=\"(" + pPin.hotSpot.x.ToString() + ":" + pPin.hotSpot.y.ToString() + ")\"");
            fp.WriteLine(" origin=\"(" + pPin.origin.x.ToString() + ":" + pPin.origin.y.ToString() + ")\"");
            fp.WriteLine(" rotation=\"" + pPin.rotation.ToString() + "\"");
            // matrix is written as a point "(x:y)", using its x and y members like the other
            // points.
            fp.WriteLine(" matrix=\"(" + pPin.matrix.x.ToString() + ":" + pPin.matrix.y.ToString() + ")\"");
            fp.WriteLine(" direction=\"" + pPin.direction.ToString() + "\"");
            fp.WriteLine(" function=\"" + pPin.function.ToString() + "\"");
            fp.WriteLine(" mechanicalElectrical=\"" + pPin.mechanicalElectrical.ToString() + "\"");
            // gate through annotate are joined directly, so a null reference in any of them prints
            // as an empty value.
            fp.WriteLine(" gate=\"" + pPin.gate + "\"");
            fp.WriteLine(" gateSwap=\"" + pPin.gateSwap + "\"");
            fp.WriteLine(" pinSwap=\"" + pPin.pinSwap + "\"");
            fp.WriteLine(" terminate=\"" + pPin.terminate + "\"");
            fp.WriteLine(" annotate=\"" + pPin.annotate + "\"");
            fp.WriteLine(" symbol=\"" + pPin.symbol.ToString() + "\"");
            fp.WriteLine(" side=\"" + pPin.side.ToString() + "\"");
            fp.WriteLine(" position=\"" + pPin.position.ToString() + "\"");
            fp.WriteLine(" sequence=\"" + pPin.sequence.ToString() + "\"");
            fp.WriteLine(" bank=\"" + pPin.bank + "\"");
            fp.WriteLine(" standard=\"" + pPin.standard + "\"");
            fp.WriteLine(" voltage=\"" + pPin.voltage + "\"");
            fp.WriteLine(" group=\"" + pPin.group + "\"");
            // scratch1 to scratch5 are written in numeric order and joined directly.
            fp.WriteLine(" scratch1=\"" + pPin.scratch1 + "\"");
            fp.WriteLine(" scratch2=\"" + pPin.scratch2 + "\"");
            fp.WriteLine(" scratch3=\"" + pPin.scratch3 + "\"");
            fp.WriteLine(" scratch4=\"" + pPin.scratch4 + "\"");
            fp.WriteLine(" scratch5=\"" + pPin.scratch5 + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPin.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pPin.lRectangle[i0];
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pPin.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pPin.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pPin.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pPin.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pPin.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pPin.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pPin.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pPin.lArc[i0];
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pPin.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pPin.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pPin.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pPin.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pPin.lLayer.Count; i0++)
            {
                dbLayer pLayer = (dbLayer)pPin.lLayer[i0];
                writer_Layer(fp, pLayer);
            }
            for (int i0 = 0; i0 < pPin.lPin.Count; i0++)
            {
                dbPin pPin1 = (dbPin)pPin.lPin[i0];
                // Nested pins are written after the pin's own layers and before its nodes, each
                // nested pin fully closed before the next.
                writer_Pin(fp, pPin1);
            }
            for (int i0 = 0; i0 < pPin.lNode.Count; i0++)
            {
                dbNode pNode = (dbNode)pPin.lNode[i0];
                writer_Node(fp, pNode);
            }
            for (int i0 = 0; i0 < pPin.lInst.Count; i0++)
            {
                dbInst pInst = (dbInst)pPin.lInst[i0];
                // Instances and wires come last, after nodes. The connectivity names in Node
                // elements therefore appear before the objects nested under the pin.
                writer_Inst(fp, pInst);
            }
            for (int i0 = 0; i0 < pPin.lWire.Count; i0++)
            {
                dbWire pWire = (dbWire)pPin.lWire[i0];
                writer_Wire(fp, pWire);
            }
            // Written only once every child list, including nested instances and wires, has been
            // closed.
            fp.WriteLine("</Pin>\n");
        }
        /// <summary>
        /// View recurses through lView and reaches Pin, Inst and Wire, which can reach View again.
        /// The whole subtree under a View is written before its sibling views.
        /// </summary>
        public static void writer_View(StreamWriter fp, dbView pView)
        {
            // Reached from writer_Inst, writer_Part, writer_Pack, writer_Variance3,
            // writer_PadStack, writer_Top and its own lView loop.
            fp.WriteLine("<View ");
            fp.WriteLine(" name=\"" + pView.name + "\"");
            fp.WriteLine(" aliasName=\"" + pView.aliasName + "\"");
            fp.WriteLine(" assignedName=\"" + pView.assignedName + "\"");
            // partType and viewType go through ToString, so an enum member is written by name.
            fp.WriteLine(" partType=\"" + pView.partType.ToString() + "\"");
            fp.WriteLine(" viewType=\"" + pView.viewType.ToString() + "\"");
            fp.WriteLine(" bBox=\"((" + pView.bBox.xy1.x.ToString() + ":" + pView.bBox.xy1.y.ToString() + ")(" + pView.bBox.xy2.x.ToString() + ":" + pView.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" cBox=\"((" + pView.cBox.xy1.x.ToString() + ":" + pView.cBox.xy1.y.ToString() + ")(" + pView.cBox.xy2.x.ToString() + ":" + pView.cBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" rotation=\"" + pView.rotation.ToString() + "\"");
            fp.WriteLine(" origin=\"(" + pView.origin.x.ToString() + ":" + pView.origin.y.ToString() + ")\"");
            // width and height are written as stored and are not computed from bBox here.
            fp.WriteLine(" width=\"" + pView.width.ToString() + "\"");
            fp.WriteLine(" height=\"" + pView.height.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pView.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pView.lRectangle[i0];
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pView.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pView.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pView.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pView.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pView.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pView.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pView.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pView.lArc[i0];
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pView.lPin.Count; i0++)
            {
                dbPin pPin = (dbPin)pView.lPin[i0];
                // Pins are written after the view's drawing shapes. Each pin may expand into
                // nested pins, instances and wires.
                writer_Pin(fp, pPin);
            }
            for (int i0 = 0; i0 < pView.lLayer.Count; i0++)
            {
                dbLayer pLayer = (dbLayer)pView.lLayer[i0];
                writer_Layer(fp, pLayer);
            }
            for (int i0 = 0; i0 < pView.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pView.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pView.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pView.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pView.lTable.Count; i0++)
            {
                dbTable pTable = (dbTable)pView.lTable[i0];
                // writer_Table can write slots, lines, columns and cuts, so a View holding a table
                // expands into the table's full layout.
                writer_Table(fp, pTable);
            }
            for (int i0 = 0; i0 < pView.lView.Count; i0++)
            {
                dbView pView1 = (dbView)pView.lView[i0];
                // Nested views sit inside this view's tags, after its tables and before its wires.
                writer_View(fp, pView1);
            }
            for (int i0 = 0; i0 < pView.lWire.Count; i0++)
            {
                dbWire pWire = (dbWire)pView.lWire[i0];
                // Wires under a view can contain sub-wires, layers and segments, each written
                // through its own writer.
                writer_Wire(fp, pWire);
            }
            for (int i0 = 0; i0 < pView.lInst.Count; i0++)
            {
                dbInst pInst = (dbInst)pView.lInst[i0];
                writer_Inst(fp, pInst);
            }
            for (int i0 = 0; i0 < pView.lPort.Count; i0++)
            {
                dbPort pPort = (dbPort)pView.lPort[i0];
                // Ports follow instances. Each port is a single leaf element.
                writer_Port(fp, pPort);
            }
            for (int i0 = 0; i0 < pView.lVia.Count; i0++)
            {
                dbVia pVia = (dbVia)pView.lVia[i0];
                writer_Via(fp, pVia);
            }
            for (int i0 = 0; i0 < pView.lWireSegment.Count; i0++)
            {
                dbWireSegment pWireSegment = (dbWireSegment)pView.lWireSegment[i0];
                writer_WireSegment(fp, pWireSegment);
            }
            for (int i0 = 0; i0 < pView.lConnectDot.Count; i0++)
            {
                dbConnectDot pConnectDot = (dbConnectDot)pView.lConnectDot[i0];
                writer_ConnectDot(fp, pConnectDot);
            }
            for (int i0 = 0; i0 < pView.lSplitter.Count; i0++)
            {
                dbSplitter pSplitter = (dbSplitter)pView.lSplitter[i0];
                // Splitters are the last child list of a View, so the View close tag follows the
                // last Splitter element.
                writer_Splitter(fp, pSplitter);
            }
            fp.WriteLine("</View>\n");
        }
        /// <summary>
        /// Word writes offset as a single ToString value, not as a point pair, unlike Label and
        /// Property.
        /// </summary>
        public static void writer_Word(StreamWriter fp, dbWord pWord)
        {
            // Reached from writer_Slot and writer_Column. value is joined directly and the
            // placement fields follow.
            fp.WriteLine("<Word ");
            fp.WriteLine(" value=\"" + pWord.value + "\"");
            fp.WriteLine(" origin=\"(" + pWord.origin.x.ToString() + ":" + pWord.origin.y.ToString() + ")\"");
            fp.WriteLine(" rotation=\"" + pWord.rotation.ToString() + "\"");
            fp.WriteLine(" justify=\"" + pWord.justify.ToString() + "\"");
            fp.WriteLine(" height=\"" + pWord.height.ToString() + "\"");
            fp.WriteLine(" offset=\"" + pWord.offset.ToString() + "\"");
            // bBox comes after offset here, the reverse of writer_Label, which writes bBox before
            // origin.
            fp.WriteLine(" bBox=\"((" + pWord.bBox.xy1.x.ToString() + ":" + pWord.bBox.xy1.y.ToString() + ")(" + pWord.bBox.xy2.x.ToString() + ":" + pWord.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" tag=\"" + pWord.tag.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pWord.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pWord.lPath[i0];
                // Each path under a word carries its own Points, so a word's outline may run to
                // many elements.
                writer_Path(fp, pPath);
            }
            fp.WriteLine("</Word>\n");
        }
        /// <summary>
        /// Several Slot fields (direction, symbol, side, position, sequence) are joined directly
        /// rather than through ToString. The + operator converts them the same way, so the output
        /// format matches.
        /// </summary>
        public static void writer_Slot(StreamWriter fp, dbSlot pSlot)
        {
            // Reached from writer_Table and writer_Line. Every Word belonging to a slot is nested
            // inside it.
            fp.WriteLine("<Slot ");
            fp.WriteLine(" bBox=\"((" + pSlot.bBox.xy1.x.ToString() + ":" + pSlot.bBox.xy1.y.ToString() + ")(" + pSlot.bBox.xy2.x.ToString() + ":" + pSlot.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" tag=\"" + pSlot.tag.ToString() + "\"");
            fp.WriteLine(" negated=\"" + pSlot.negated.ToString() + "\"");
            fp.WriteLine(" pinType=\"" + pSlot.pinType.ToString() + "\"");
            // x1, y1, x2 and y2 are four separate attributes, unlike bBox, which packs two corners
            // into a single attribute.
            fp.WriteLine(" x1=\"" + pSlot.x1.ToString() + "\"");
            fp.WriteLine(" y1=\"" + pSlot.y1.ToString() + "\"");
            fp.WriteLine(" x2=\"" + pSlot.x2.ToString() + "\"");
            fp.WriteLine(" y2=\"" + pSlot.y2.ToString() + "\"");
            fp.WriteLine(" signalName=\"" + pSlot.signalName + "\"");
            fp.WriteLine(" name=\"" + pSlot.name + "\"");
            // name, number and numberRename are joined directly and come after signalName.
            fp.WriteLine(" number=\"" + pSlot.number + "\"");
            fp.WriteLine(" numberRename=\"" + pSlot.numberRename + "\"");
            fp.WriteLine(" direction=\"" + pSlot.direction + "\"");
            fp.WriteLine(" polarity=\"" + pSlot.polarity + "\"");
            fp.WriteLine(" pinGroup=\"" + pSlot.pinGroup + "\"");
            fp.WriteLine(" swap=\"" + pSlot.swap + "\"");
            fp.WriteLine(" symbol=\"" + pSlot.symbol + "\"");
            fp.WriteLine(" side=\"" + pSlot.side + "\"");
            fp.WriteLine(" position=\"" + pSlot.position + "\"");
            fp.WriteLine(" sequence=\"" + pSlot.sequence + "\"");
            fp.WriteLine(" bank=\"" + pSlot.bank + "\"");
            fp.WriteLine(" standard=\"" + pSlot.standard + "\"");
            fp.WriteLine(" diffPairPlug=\"" + pSlot.diffPairPlug + "\"");
            fp.WriteLine(" diffPairSocket=\"" + pSlot.diffPairSocket + "\"");
            fp.WriteLine(" voltage=\"" + pSlot.voltage + "\"");
            fp.WriteLine(" terminate=\"" + pSlot.terminate + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pSlot.lWord.Count; i0++)
            {
                dbWord pWord = (dbWord)pSlot.lWord[i0];
                // Words are the only children of a Slot.
                writer_Word(fp, pWord);
            }
            fp.WriteLine("</Slot>\n");
        }
        public static void writer_Line(StreamWriter fp, dbLine pLine)
        {
            // Reached only from writer_Table. ignore and tag go through ToString.
            fp.WriteLine("<Line ");
            fp.WriteLine(" bBox=\"((" + pLine.bBox.xy1.x.ToString() + ":" + pLine.bBox.xy1.y.ToString() + ")(" + pLine.bBox.xy2.x.ToString() + ":" + pLine.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" ignore=\"" + pLine.ignore.ToString() + "\"");
            fp.WriteLine(" tag=\"" + pLine.tag.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pLine.lSlot.Count; i0++)
            {
                dbSlot pSlot = (dbSlot)pLine.lSlot[i0];
                // Each Slot here can hold Words. A line of three slots with two words each yields
                // three Slot elements, each with two Word elements inside.
                writer_Slot(fp, pSlot);
            }
            fp.WriteLine("</Line>\n");
        }
        public static void writer_Column(StreamWriter fp, dbColumn pColumn)
        {
            // Reached only from writer_Table. number goes through ToString, and name and aliasName
            // are joined directly.
            fp.WriteLine("<Column ");
            fp.WriteLine(" name=\"" + pColumn.name + "\"");
            fp.WriteLine(" aliasName=\"" + pColumn.aliasName + "\"");
            fp.WriteLine(" number=\"" + pColumn.number.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pColumn.lWord.Count; i0++)
            {
                dbWord pWord = (dbWord)pColumn.lWord[i0];
                writer_Word(fp, pWord);
            }
            fp.WriteLine("</Column>\n");
        }
        public static void writer_IgnoreColumn(StreamWriter fp, dbIgnoreColumn pIgnoreColumn)
        {
            // IgnoreColumn is a leaf reached only from writer_Table, holding a name and a box.
            fp.WriteLine("<IgnoreColumn ");
            fp.WriteLine(" name=\"" + pIgnoreColumn.name + "\"");
            fp.WriteLine(" bBox=\"((" + pIgnoreColumn.bBox.xy1.x.ToString() + ":" + pIgnoreColumn.bBox.xy1.y.ToString() + ")(" + pIgnoreColumn.bBox.xy2.x.ToString() + ":" + pIgnoreColumn.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</IgnoreColumn>\n");
        }
        public static void writer_HCut(StreamWriter fp, dbHCut pHCut)
        {
            // HCut and VCut share one layout: no attributes and a list of Paths. Both are reached
            // only from writer_Table.
            fp.WriteLine("<HCut ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pHCut.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pHCut.lPath[i0];
                writer_Path(fp, pPath);
            }
            fp.WriteLine("</HCut>\n");
        }
        public static void writer_VCut(StreamWriter fp, dbVCut pVCut)
        {
            // Same layout as HCut with only the tag changed.
            fp.WriteLine("<VCut ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pVCut.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pVCut.lPath[i0];
                writer_Path(fp, pPath);
            }
            fp.WriteLine("</VCut>\n");
        }
        /// <summary>
        /// Table writes its slots first, then lines (which hold more slots), columns, ignore
        /// columns, the outline shapes, and last the horizontal and vertical cuts.
        /// </summary>
        public static void writer_Table(StreamWriter fp, dbTable pTable)
        {
            // Reached from writer_View and writer_Top.
            fp.WriteLine("<Table ");
            fp.WriteLine(" name=\"" + pTable.name + "\"");
            fp.WriteLine(" bBox=\"((" + pTable.bBox.xy1.x.ToString() + ":" + pTable.bBox.xy1.y.ToString() + ")(" + pTable.bBox.xy2.x.ToString() + ":" + pTable.bBox.xy2.y.ToString() + "))\"");
            fp.WriteLine(" tableType=\"" + pTable.tableType.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pTable.lSlot.Count; i0++)
            {
                dbSlot pSlot = (dbSlot)pTable.lSlot[i0];
                // Slots held directly by the table are written before the lines, and each line
                // holds its own slots.
                writer_Slot(fp, pSlot);
            }
            for (int i0 = 0; i0 < pTable.lLine.Count; i0++)
            {
                dbLine pLine = (dbLine)pTable.lLine[i0];
                writer_Line(fp, pLine);
            }
            for (int i0 = 0; i0 < pTable.lColumn.Count; i0++)
            {
                dbColumn pColumn = (dbColumn)pTable.lColumn[i0];
                writer_Column(fp, pColumn);
            }
            for (int i0 = 0; i0 < pTable.lIgnoreColumn.Count; i0++)
            {
                dbIgnoreColumn pIgnoreColumn = (dbIgnoreColumn)pTable.lIgnoreColumn[i0];
                writer_IgnoreColumn(fp, pIgnoreColumn);
            }
            for (int i0 = 0; i0 < pTable.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pTable.lRectangle[i0];
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pTable.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pTable.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pTable.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pTable.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pTable.lHCut.Count; i0++)
            {
                dbHCut pHCut = (dbHCut)pTable.lHCut[i0];
                writer_HCut(fp, pHCut);
            }
            for (int i0 = 0; i0 < pTable.lVCut.Count; i0++)
            {
                dbVCut pVCut = (dbVCut)pTable.lVCut[i0];
                // Vertical cuts are the last child list of a table, after horizontal cuts.
                writer_VCut(fp, pVCut);
            }
            fp.WriteLine("</Table>\n");
        }
        public static void writer_Message(StreamWriter fp, dbMessage pMessage)
        {
            // Message is a leaf reached only from writer_Top. column, line and error go through
            // ToString, and value is joined directly.
            fp.WriteLine("<Message ");
            fp.WriteLine(" column=\"" + pMessage.column.ToString() + "\"");
            fp.WriteLine(" line=\"" + pMessage.line.ToString() + "\"");
            fp.WriteLine(" error=\"" + pMessage.error.ToString() + "\"");
            fp.WriteLine(" value=\"" + pMessage.value + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Message>\n");
        }
        public static void writer_Decals(StreamWriter fp, dbDecals pDecals)
        {
            // Decals writes only its name and is reached only from writer_Gates.
            fp.WriteLine("<Decals ");
            fp.WriteLine(" name=\"" + pDecals.name + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Decals>\n");
        }
        public static void writer_Gates(StreamWriter fp, dbGates pGates)
        {
            // Reached from writer_Symbol and writer_Part. gateType goes through ToString.
            fp.WriteLine("<Gates ");
            fp.WriteLine(" name=\"" + pGates.name + "\"");
            fp.WriteLine(" gateType=\"" + pGates.gateType.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pGates.lSignalPin.Count; i0++)
            {
                dbSignalPin pSignalPin = (dbSignalPin)pGates.lSignalPin[i0];
                writer_SignalPin(fp, pSignalPin);
            }
            for (int i0 = 0; i0 < pGates.lDecals.Count; i0++)
            {
                dbDecals pDecals = (dbDecals)pGates.lDecals[i0];
                writer_Decals(fp, pDecals);
            }
            fp.WriteLine("</Gates>\n");
        }
        public static void writer_Symbol(StreamWriter fp, dbSymbol pSymbol)
        {
            // Reached only from writer_Part. It only groups Gates, each with its signal pins and
            // decals.
            fp.WriteLine("<Symbol ");
            fp.WriteLine(" name=\"" + pSymbol.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pSymbol.lGates.Count; i0++)
            {
                dbGates pGates = (dbGates)pSymbol.lGates[i0];
                writer_Gates(fp, pGates);
            }
            fp.WriteLine("</Symbol>\n");
        }
        public static void writer_Injected(StreamWriter fp, dbInjected pInjected)
        {
            // Injected and Display share the same four fields in the same order. Both are reached
            // from writer_PptRecord and writer_Part.
            fp.WriteLine("<Injected ");
            fp.WriteLine(" name=\"" + pInjected.name + "\"");
            fp.WriteLine(" labelType=\"" + pInjected.labelType.ToString() + "\"");
            fp.WriteLine(" value=\"" + pInjected.value + "\"");
            fp.WriteLine(" mapName=\"" + pInjected.mapName + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Injected>\n");
        }
        public static void writer_Display(StreamWriter fp, dbDisplay pDisplay)
        {
            // Same four fields as Injected, with only the tag changed.
            fp.WriteLine("<Display ");
            fp.WriteLine(" name=\"" + pDisplay.name + "\"");
            fp.WriteLine(" labelType=\"" + pDisplay.labelType.ToString() + "\"");
            fp.WriteLine(" value=\"" + pDisplay.value + "\"");
            fp.WriteLine(" mapName=\"" + pDisplay.mapName + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Display>\n");
        }
        public static void writer_PptRecord(StreamWriter fp, dbPptRecord pPptRecord)
        {
            // Reached from writer_Part and writer_Style. Displays come before injected entries.
            fp.WriteLine("<PptRecord ");
            fp.WriteLine(" name=\"" + pPptRecord.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPptRecord.lDisplay.Count; i0++)
            {
                dbDisplay pDisplay = (dbDisplay)pPptRecord.lDisplay[i0];
                writer_Display(fp, pDisplay);
            }
            for (int i0 = 0; i0 < pPptRecord.lInjected.Count; i0++)
            {
                dbInjected pInjected = (dbInjected)pPptRecord.lInjected[i0];
                writer_Injected(fp, pInjected);
            }
            fp.WriteLine("</PptRecord>\n");
        }
        /// <summary>
        /// Part writes pins before views, so pin definitions come before the symbol or footprint
        /// views that place them. Its trailing lists (PptRecord, Display, Injected, File) are
        /// written last.
        /// </summary>
        public static void writer_Part(StreamWriter fp, dbPart pPart)
        {
            // Reached from writer_Library, writer_PartLib and writer_Top.
            fp.WriteLine("<Part ");
            fp.WriteLine(" name=\"" + pPart.name + "\"");
            fp.WriteLine(" aliasName=\"" + pPart.aliasName + "\"");
            // Library, LP_Library and LP_Name are joined as they are. Part passes none of its
            // fields through SecurityElement.Escape, unlike writer_Pack.
            fp.WriteLine(" Library=\"" + pPart.Library + "\"");
            fp.WriteLine(" LP_Library=\"" + pPart.LP_Library + "\"");
            fp.WriteLine(" LP_Name=\"" + pPart.LP_Name + "\"");
            fp.WriteLine(" pdfFilePath=\"" + pPart.pdfFilePath + "\"");
            fp.WriteLine(" styleName=\"" + pPart.styleName + "\"");
            fp.WriteLine(" NegationCode=\"" + pPart.NegationCode + "\"");
            fp.WriteLine(" pptName=\"" + pPart.pptName + "\"");
            // The field is ulPartGuid, but the attribute name is written with a capital U.
            fp.WriteLine(" UlPartGuid=\"" + pPart.ulPartGuid + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPart.lPin.Count; i0++)
            {
                dbPin pPin = (dbPin)pPart.lPin[i0];
                // Pins held by the part are written in full, each with its own nested shapes and
                // children.
                writer_Pin(fp, pPin);
            }
            for (int i0 = 0; i0 < pPart.lView.Count; i0++)
            {
                dbView pView = (dbView)pPart.lView[i0];
                // Views come after pins, each expanding into its own subtree.
                writer_View(fp, pView);
            }
            for (int i0 = 0; i0 < pPart.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pPart.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pPart.lConstraints.Count; i0++)
            {
                dbConstraints pConstraints = (dbConstraints)pPart.lConstraints[i0];
                writer_Constraints(fp, pConstraints);
            }
            for (int i0 = 0; i0 < pPart.lShapes.Count; i0++)
            {
                dbShapes pShapes = (dbShapes)pPart.lShapes[i0];
                writer_Shapes(fp, pShapes);
            }
            for (int i0 = 0; i0 < pPart.lSignalPins.Count; i0++)
            {
                dbSignalPins pSignalPins = (dbSignalPins)pPart.lSignalPins[i0];
                // SignalPins follow shapes, and NCPins come right after them.
                writer_SignalPins(fp, pSignalPins);
            }
            for (int i0 = 0; i0 < pPart.lNCPins.Count; i0++)
            {
                dbNCPins pNCPins = (dbNCPins)pPart.lNCPins[i0];
                writer_NCPins(fp, pNCPins);
            }
            for (int i0 = 0; i0 < pPart.lGates.Count; i0++)
            {
                dbGates pGates = (dbGates)pPart.lGates[i0];
                writer_Gates(fp, pGates);
            }
            for (int i0 = 0; i0 < pPart.lSymbol.Count; i0++)
            {
                dbSymbol pSymbol = (dbSymbol)pPart.lSymbol[i0];
                writer_Symbol(fp, pSymbol);
            }
            for (int i0 = 0; i0 < pPart.lPptRecord.Count; i0++)
            {
                dbPptRecord pPptRecord = (dbPptRecord)pPart.lPptRecord[i0];
                writer_PptRecord(fp, pPptRecord);
            }
            for (int i0 = 0; i0 < pPart.lDisplay.Count; i0++)
            {
                dbDisplay pDisplay = (dbDisplay)pPart.lDisplay[i0];
                writer_Display(fp, pDisplay);
            }
            for (int i0 = 0; i0 < pPart.lInjected.Count; i0++)
            {
                dbInjected pInjected = (dbInjected)pPart.lInjected[i0];
                writer_Injected(fp, pInjected);
            }
            for (int i0 = 0; i0 < pPart.lFile.Count; i0++)
            {
                dbFile pFile = (dbFile)pPart.lFile[i0];
                // Files are the last child list of a part. Each File is a leaf with name, path and
                // fileType.
                writer_File(fp, pFile);
            }
            fp.WriteLine("</Part>\n");
        }
        /// <summary>
        /// Library and PartLib both write parts before packs. Library also writes pad stacks and
        /// fiducials, which PartLib does not.
        /// </summary>
        public static void writer_Library(StreamWriter fp, dbLibrary pLibrary)
        {
            // Reached only from writer_Top.
            fp.WriteLine("<Library ");
            fp.WriteLine(" name=\"" + pLibrary.name + "\"");
            fp.WriteLine(" aliasName=\"" + pLibrary.aliasName + "\"");
            fp.WriteLine(" path=\"" + pLibrary.path + "\"");
            fp.WriteLine(" libraryType=\"" + pLibrary.libraryType.ToString() + "\"");
            // vendor goes through ToString here, while writer_Project joins its vendor field
            // directly.
            fp.WriteLine(" vendor=\"" + pLibrary.vendor.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pLibrary.lPart.Count; i0++)
            {
                dbPart pPart = (dbPart)pLibrary.lPart[i0];
                writer_Part(fp, pPart);
            }
            for (int i0 = 0; i0 < pLibrary.lPack.Count; i0++)
            {
                dbPack pPack = (dbPack)pLibrary.lPack[i0];
                writer_Pack(fp, pPack);
            }
            for (int i0 = 0; i0 < pLibrary.lPadStack.Count; i0++)
            {
                dbPadStack pPadStack = (dbPadStack)pLibrary.lPadStack[i0];
                // Pad stacks follow packs. Each can write its own views and holes.
                writer_PadStack(fp, pPadStack);
            }
            for (int i0 = 0; i0 < pLibrary.lFiducial.Count; i0++)
            {
                dbFiducial pFiducial = (dbFiducial)pLibrary.lFiducial[i0];
                // Fiducials are leaves with name and Shape only.
                writer_Fiducial(fp, pFiducial);
            }
            for (int i0 = 0; i0 < pLibrary.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pLibrary.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            fp.WriteLine("</Library>\n");
        }
        public static void writer_PartLib(StreamWriter fp, dbPartLib pPartLib)
        {
            // Reached only from writer_Top. It writes name, path and libraryType but no aliasName
            // or vendor.
            fp.WriteLine("<PartLib ");
            fp.WriteLine(" name=\"" + pPartLib.name + "\"");
            fp.WriteLine(" path=\"" + pPartLib.path + "\"");
            fp.WriteLine(" libraryType=\"" + pPartLib.libraryType.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPartLib.lPart.Count; i0++)
            {
                dbPart pPart = (dbPart)pPartLib.lPart[i0];
                writer_Part(fp, pPart);
            }
            for (int i0 = 0; i0 < pPartLib.lPack.Count; i0++)
            {
                dbPack pPack = (dbPack)pPartLib.lPack[i0];
                writer_Pack(fp, pPack);
            }
            for (int i0 = 0; i0 < pPartLib.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pPartLib.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            fp.WriteLine("</PartLib>\n");
        }
        public static void writer_File(StreamWriter fp, dbFile pFile)
        {
            // File is a leaf reached from writer_Part, writer_Pack and the three search-path
            // writers.
            fp.WriteLine("<File ");
            fp.WriteLine(" name=\"" + pFile.name + "\"");
            fp.WriteLine(" path=\"" + pFile.path + "\"");
            fp.WriteLine(" fileType=\"" + pFile.fileType.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</File>\n");
        }
        public static void writer_NonPropogated(StreamWriter fp, dbNonPropogated pNonPropogated)
        {
            // NonPropogated is a leaf reached only from writer_Pack, holding only a name.
            fp.WriteLine("<NonPropogated ");
            fp.WriteLine(" name=\"" + pNonPropogated.name + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</NonPropogated>\n");
        }
        /// <summary>
        /// Pack writes its scalar fields in a long fixed sequence. A reader that matches attributes
        /// by position depends on this order, so new fields belong at the end. Child lists follow:
        /// views, constraints, attributes, files and the rest, then Variance1 to Variance8 in
        /// numeric order.
        /// </summary>
        public static void writer_Pack(StreamWriter fp, dbPack pPack)
        {
            // Reached from writer_Library, writer_PartLib, writer_Packs and writer_Top.
            fp.WriteLine("<Pack ");
            // SecurityElement.Escape replaces <, >, &, double quote and apostrophe with entity
            // references, so a name like A<B> prints as A&lt;B&gt;. A null name gives null, which
            // the concatenation then turns into an empty value.
            fp.WriteLine(" name=\"" + SecurityElement.Escape(pPack.name) + "\"");
            fp.WriteLine(" assignedName=\"" + SecurityElement.Escape(pPack.assignedName) + "\"");
            // Fields not passed through SecurityElement.Escape go through ToString instead, which
            // is why escaped and plain lines alternate through this method.
            fp.WriteLine(" useSetting=\"" + pPack.useSetting.ToString() + "\"");
            fp.WriteLine(" useCalculatorSetting=\"" + pPack.useCalculatorSetting.ToString() + "\"");
            fp.WriteLine(" state=\"" + pPack.state.ToString() + "\"");
            fp.WriteLine(" Alt_Pin_List=\"" + SecurityElement.Escape(pPack.Alt_Pin_List) + "\"");
            fp.WriteLine(" units=\"" + pPack.units.ToString() + "\"");
            fp.WriteLine(" Category=\"" + SecurityElement.Escape(pPack.Category) + "\"");
            fp.WriteLine(" picture=\"" + SecurityElement.Escape(pPack.picture) + "\"");
            fp.WriteLine(" Family=\"" + SecurityElement.Escape(pPack.Family) + "\"");
            fp.WriteLine(" Calculator=\"" + SecurityElement.Escape(pPack.Calculator) + "\"");
            // Units and units are separate fields written under different attribute names, so both
            // appear in the output.
            fp.WriteLine(" Units=\"" + SecurityElement.Escape(pPack.Units) + "\"");
            fp.WriteLine(" Library=\"" + SecurityElement.Escape(pPack.Library) + "\"");
            fp.WriteLine(" Jedec_Name=\"" + SecurityElement.Escape(pPack.Jedec_Name) + "\"");
            fp.WriteLine(" Description=\"" + SecurityElement.Escape(pPack.Description) + "\"");
            fp.WriteLine(" Mfg=\"" + SecurityElement.Escape(pPack.Mfg) + "\"");
            fp.WriteLine(" Mfg_Pkg_Name=\"" + SecurityElement.Escape(pPack.Mfg_Pkg_Name) + "\"");
            fp.WriteLine(" Mfg_Pkg_Code=\"" + SecurityElement.Escape(pPack.Mfg_Pkg_Code) + "\"");
            fp.WriteLine(" Mfg_Pkg_Desc=\"" + SecurityElement.Escape(pPack.Mfg_Pkg_Desc) + "\"");
            fp.WriteLine(" Address=\"" + SecurityElement.Escape(pPack.Address) + "\"");
            fp.WriteLine(" npInfo=\"" + SecurityElement.Escape(pPack.npInfo) + "\"");
            fp.WriteLine(" Fiducial=\"" + SecurityElement.Escape(pPack.Fiducial) + "\"");
            fp.WriteLine(" Thermal=\"" + SecurityElement.Escape(pPack.Thermal) + "\"");
            fp.WriteLine(" Terminal=\"" + SecurityElement.Escape(pPack.Terminal) + "\"");
            fp.WriteLine(" Body_Orientation=\"" + SecurityElement.Escape(pPack.Body_Orientation) + "\"");
            fp.WriteLine(" Pin_Rotated=\"" + SecurityElement.Escape(pPack.Pin_Rotated) + "\"");
            fp.WriteLine(" Pin_Mirror_Horiz=\"" + SecurityElement.Escape(pPack.Pin_Mirror_Horiz) + "\"");
            fp.WriteLine(" Pin_Mirror_Vert=\"" + SecurityElement.Escape(pPack.Pin_Mirror_Vert) + "\"");
            fp.WriteLine(" Setting=\"" + SecurityElement.Escape(pPack.Setting) + "\"");
            fp.WriteLine(" Polarity_Marker=\"" + SecurityElement.Escape(pPack.Polarity_Marker) + "\"");
            fp.WriteLine(" Polarity_Angle=\"" + pPack.Polarity_Angle.ToString() + "\"");
            fp.WriteLine(" Polarity_Key_Width=\"" + pPack.Polarity_Key_Width.ToString() + "\"");
            fp.WriteLine(" Polarity_Key_Height=\"" + pPack.Polarity_Key_Height.ToString() + "\"");
            fp.WriteLine(" Pin_1_Start=\"" + SecurityElement.Escape(pPack.Pin_1_Start) + "\"");
            fp.WriteLine(" Pin_1_Is_Mechanical=\"" + SecurityElement.Escape(pPack.Pin_1_Is_Mechanical) + "\"");
            fp.WriteLine(" Pad_2_Location=\"" + SecurityElement.Escape(pPack.Pad_2_Location) + "\"");
            fp.WriteLine(" Pin_1_Start_Angle=\"" + pPack.Pin_1_Start_Angle.ToString() + "\"");
            // Pins_Total and Pins_Search are written as stored, with no check against the number
            // of entries in any child list.
            fp.WriteLine(" Pins_Total=\"" + pPack.Pins_Total.ToString() + "\"");
            fp.WriteLine(" Pins_Search=\"" + pPack.Pins_Search.ToString() + "\"");
            fp.WriteLine(" Pin_Pitch=\"" + pPack.Pin_Pitch.ToString() + "\"");
            fp.WriteLine(" Pin_Pitch_X=\"" + pPack.Pin_Pitch_X.ToString() + "\"");
            fp.WriteLine(" Pin_Pitch_Y=\"" + pPack.Pin_Pitch_Y.ToString() + "\"");
            fp.WriteLine(" Pins_A=\"" + pPack.Pins_A.ToString() + "\"");
            fp.WriteLine(" Pins_B=\"" + pPack.Pins_B.ToString() + "\"");
            fp.WriteLine(" Pins_Row_1=\"" + pPack.Pins_Row_1.ToString() + "\"");
            fp.WriteLine(" Pins_Row_2=\"" + pPack.Pins_Row_2.ToString() + "\"");
            fp.WriteLine(" Pins_Row_3=\"" + pPack.Pins_Row_3.ToString() + "\"");
            fp.WriteLine(" Pins_Row_4=\"" + pPack.Pins_Row_4.ToString() + "\"");
            fp.WriteLine(" Pins_Row_5=\"" + pPack.Pins_Row_5.ToString() + "\"");
            fp.WriteLine(" Pins_Row_6=\"" + pPack.Pins_Row_6.ToString() + "\"");
            fp.WriteLine(" Pins_A2=\"" + pPack.Pins_A2.ToString() + "\"");
            fp.WriteLine(" Pins_B2=\"" + pPack.Pins_B2.ToString() + "\"");
            fp.WriteLine(" Pins_Offset_1=\"" + SecurityElement.Escape(pPack.Pins_Offset_1) + "\"");
            fp.WriteLine(" Pins_Offset_2=\"" + SecurityElement.Escape(pPack.Pins_Offset_2) + "\"");
            fp.WriteLine(" Pins_Offset_3=\"" + SecurityElement.Escape(pPack.Pins_Offset_3) + "\"");
            fp.WriteLine(" Pins_Offset_4=\"" + SecurityElement.Escape(pPack.Pins_Offset_4) + "\"");
            fp.WriteLine(" Pins_Offset_5=\"" + SecurityElement.Escape(pPack.Pins_Offset_5) + "\"");
            fp.WriteLine(" Pins_Offset_6=\"" + SecurityElement.Escape(pPack.Pins_Offset_6) + "\"");
            fp.WriteLine(" Pin_Center=\"" + SecurityElement.Escape(pPack.Pin_Center) + "\"");
            fp.WriteLine(" Pins_Left=\"" + pPack.Pins_Left.ToString() + "\"");
            fp.WriteLine(" Pins_Bottom=\"" + pPack.Pins_Bottom.ToString() + "\"");
            fp.WriteLine(" Pins_Right=\"" + pPack.Pins_Right.ToString() + "\"");
            fp.WriteLine(" Pins_Top=\"" + pPack.Pins_Top.ToString() + "\"");
            fp.WriteLine(" Pin_Step_Left=\"" + pPack.Pin_Step_Left.ToString() + "\"");
            fp.WriteLine(" Pin_Step_Right=\"" + pPack.Pin_Step_Right.ToString() + "\"");
            fp.WriteLine(" Pull_Back=\"" + pPack.Pull_Back.ToString() + "\"");
            // Each dimension is written as a triple in the order Min, Max, Nom. For A this gives
            // A_Min, A_Max and A_Nom on consecutive lines.
            fp.WriteLine(" A_Min=\"" + pPack.A_Min.ToString() + "\"");
            fp.WriteLine(" A_Max=\"" + pPack.A_Max.ToString() + "\"");
            fp.WriteLine(" A_Nom=\"" + pPack.A_Nom.ToString() + "\"");
            fp.WriteLine(" B_Min=\"" + pPack.B_Min.ToString() + "\"");
            fp.WriteLine(" B_Max=\"" + pPack.B_Max.ToString() + "\"");
            fp.WriteLine(" B_Nom=\"" + pPack.B_Nom.ToString() + "\"");
            fp.WriteLine(" Calculate_T_Value=\"" + SecurityElement.Escape(pPack.Calculate_T_Value) + "\"");
            fp.WriteLine(" T=\"" + pPack.T.ToString() + "\"");
            fp.WriteLine(" T_2=\"" + pPack.T_2.ToString() + "\"");
            fp.WriteLine(" T_Min=\"" + pPack.T_Min.ToString() + "\"");
            fp.WriteLine(" T_Max=\"" + pPack.T_Max.ToString() + "\"");
            fp.WriteLine(" T_Nom=\"" + pPack.T_Nom.ToString() + "\"");
            fp.WriteLine(" T2_Min=\"" + pPack.T2_Min.ToString() + "\"");
            fp.WriteLine(" T2_Max=\"" + pPack.T2_Max.ToString() + "\"");
            fp.WriteLine(" T2_Nom=\"" + pPack.T2_Nom.ToString() + "\"");
            fp.WriteLine(" T3_Min=\"" + pPack.T3_Min.ToString() + "\"");
            fp.WriteLine(" W=\"" + pPack.W.ToString() + "\"");
            fp.WriteLine(" W_2=\"" + pPack.W_2.ToString() + "\"");
            fp.WriteLine(" W_Min=\"" + pPack.W_Min.ToString() + "\"");
            fp.WriteLine(" W_Max=\"" + pPack.W_Max.ToString() + "\"");
            fp.WriteLine(" W_Nom=\"" + pPack.W_Nom.ToString() + "\"");
            fp.WriteLine(" W2_Min=\"" + pPack.W2_Min.ToString() + "\"");
            fp.WriteLine(" W2_Max=\"" + pPack.W2_Max.ToString() + "\"");
            fp.WriteLine(" W2_Nom=\"" + pPack.W2_Nom.ToString() + "\"");
            fp.WriteLine(" T_Thermal=\"" + pPack.T_Thermal.ToString() + "\"");
            fp.WriteLine(" W_Thermal=\"" + pPack.W_Thermal.ToString() + "\"");
            fp.WriteLine(" Paste_Mask_Reduce=\"" + pPack.Paste_Mask_Reduce.ToString() + "\"");
            fp.WriteLine(" Rd_Thermal=\"" + pPack.Rd_Thermal.ToString() + "\"");
            fp.WriteLine(" Ch_Thermal=\"" + pPack.Ch_Thermal.ToString() + "\"");
            fp.WriteLine(" H_Max=\"" + pPack.H_Max.ToString() + "\"");
            fp.WriteLine(" H_Max_Offset=\"" + pPack.H_Max_Offset.ToString() + "\"");
            fp.WriteLine(" K_Height=\"" + pPack.K_Height.ToString() + "\"");
            fp.WriteLine(" K_Width=\"" + pPack.K_Width.ToString() + "\"");
            fp.WriteLine(" TC=\"" + pPack.TC.ToString() + "\"");
            fp.WriteLine(" S=\"" + pPack.S.ToString() + "\"");
            fp.WriteLine(" S1_Min=\"" + pPack.S1_Min.ToString() + "\"");
            fp.WriteLine(" S1_Max=\"" + pPack.S1_Max.ToString() + "\"");
            fp.WriteLine(" S1_Nom=\"" + pPack.S1_Nom.ToString() + "\"");
            fp.WriteLine(" S2_Min=\"" + pPack.S2_Min.ToString() + "\"");
            fp.WriteLine(" S2_Max=\"" + pPack.S2_Max.ToString() + "\"");
            fp.WriteLine(" S2_Nom=\"" + pPack.S2_Nom.ToString() + "\"");
            fp.WriteLine(" L_Min=\"" + pPack.L_Min.ToString() + "\"");
            fp.WriteLine(" L_Max=\"" + pPack.L_Max.ToString() + "\"");
            fp.WriteLine(" L_Nom=\"" + pPack.L_Nom.ToString() + "\"");
            fp.WriteLine(" L1_Min=\"" + pPack.L1_Min.ToString() + "\"");
            fp.WriteLine(" L1_Max=\"" + pPack.L1_Max.ToString() + "\"");
            fp.WriteLine(" L1_Nom=\"" + pPack.L1_Nom.ToString() + "\"");
            fp.WriteLine(" L2_Min=\"" + pPack.L2_Min.ToString() + "\"");
            fp.WriteLine(" L2_Max=\"" + pPack.L2_Max.ToString() + "\"");
            fp.WriteLine(" L2_Nom=\"" + pPack.L2_Nom.ToString() + "\"");
            fp.WriteLine(" Ball_Type=\"" + SecurityElement.Escape(pPack.Ball_Type) + "\"");
            fp.WriteLine(" Ball_Size=\"" + pPack.Ball_Size.ToString() + "\"");
            fp.WriteLine(" Lead_Size=\"" + pPack.Lead_Size.ToString() + "\"");
            fp.WriteLine(" Lead_Size_Min=\"" + pPack.Lead_Size_Min.ToString() + "\"");
            fp.WriteLine(" Lead_Size_Max=\"" + pPack.Lead_Size_Max.ToString() + "\"");
            fp.WriteLine(" Lead_Size_X=\"" + pPack.Lead_Size_X.ToString() + "\"");
            fp.WriteLine(" Lead_Size_Y=\"" + pPack.Lead_Size_Y.ToString() + "\"");
            fp.WriteLine(" Thru_Hole_Wire_Length=\"" + pPack.Thru_Hole_Wire_Length.ToString() + "\"");
            fp.WriteLine(" Thickness=\"" + pPack.Thickness.ToString() + "\"");
            fp.WriteLine(" Mount_Style=\"" + SecurityElement.Escape(pPack.Mount_Style) + "\"");
            fp.WriteLine(" Body_Style=\"" + SecurityElement.Escape(pPack.Body_Style) + "\"");
            fp.WriteLine(" Include_Flange=\"" + SecurityElement.Escape(pPack.Include_Flange) + "\"");
            fp.WriteLine(" LED_Color=\"" + SecurityElement.Escape(pPack.LED_Color) + "\"");
            fp.WriteLine(" Sections=\"" + SecurityElement.Escape(pPack.Sections) + "\"");
            fp.WriteLine(" Pin_Syntax=\"" + SecurityElement.Escape(pPack.Pin_Syntax) + "\"");
            fp.WriteLine(" A=\"" + pPack.A.ToString() + "\"");
            fp.WriteLine(" B=\"" + pPack.B.ToString() + "\"");
            fp.WriteLine(" C=\"" + pPack.C.ToString() + "\"");
            fp.WriteLine(" D=\"" + pPack.D.ToString() + "\"");
            fp.WriteLine(" E=\"" + pPack.E.ToString() + "\"");
            fp.WriteLine(" F=\"" + pPack.F.ToString() + "\"");
            fp.WriteLine(" G=\"" + pPack.G.ToString() + "\"");
            fp.WriteLine(" H=\"" + pPack.H.ToString() + "\"");
            fp.WriteLine(" J=\"" + pPack.J.ToString() + "\"");
            fp.WriteLine(" K=\"" + pPack.K.ToString() + "\"");
            fp.WriteLine(" A_2=\"" + pPack.A_2.ToString() + "\"");
            fp.WriteLine(" B_2=\"" + pPack.B_2.ToString() + "\"");
            fp.WriteLine(" Mount_Pins=\"" + pPack.Mount_Pins.ToString() + "\"");
            fp.WriteLine(" Mount_Annular_Ring=\"" + pPack.Mount_Annular_Ring.ToString() + "\"");
            fp.WriteLine(" Mount_Drill_Size=\"" + pPack.Mount_Drill_Size.ToString() + "\"");
            fp.WriteLine(" Mount_Size_T=\"" + pPack.Mount_Size_T.ToString() + "\"");
            fp.WriteLine(" Mount_Size_W=\"" + pPack.Mount_Size_W.ToString() + "\"");
            fp.WriteLine(" Courtyard_Excess=\"" + pPack.Courtyard_Excess.ToString() + "\"");
            fp.WriteLine(" Naming_Place_Grid=\"" + pPack.Naming_Place_Grid.ToString() + "\"");
            fp.WriteLine(" padShapeOverride=\"" + pPack.padShapeOverride.ToString() + "\"");
            fp.WriteLine(" Pad_Shape=\"" + SecurityElement.Escape(pPack.Pad_Shape) + "\"");
            fp.WriteLine(" Pad_Shape_Pin_1=\"" + SecurityElement.Escape(pPack.Pad_Shape_Pin_1) + "\"");
            fp.WriteLine(" Pin_Style=\"" + SecurityElement.Escape(pPack.Pin_Style) + "\"");
            fp.WriteLine(" Pin_Thickness=\"" + pPack.Pin_Thickness.ToString() + "\"");
            fp.WriteLine(" Pin_Body_Height=\"" + pPack.Pin_Body_Height.ToString() + "\"");
            // lastVarianceSeq is written as a scalar. The Variance elements below each carry their
            // own seq, and the writer does not compare the two.
            fp.WriteLine(" lastVarianceSeq=\"" + pPack.lastVarianceSeq.ToString() + "\"");
            // The origin is written as a point, and origin_pin and originType as raw values right
            // after it.
            fp.WriteLine(" origin=\"(" + pPack.origin.x.ToString() + ":" + pPack.origin.y.ToString() + ")\"");
            fp.WriteLine(" origin_pin=\"" + SecurityElement.Escape(pPack.origin_pin) + "\"");
            fp.WriteLine(" originType=\"" + SecurityElement.Escape(pPack.originType) + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPack.lView.Count; i0++)
            {
                dbView pView = (dbView)pPack.lView[i0];
                // Views are the first child list of a pack, each expanding into a full View
                // subtree.
                writer_View(fp, pView);
            }
            for (int i0 = 0; i0 < pPack.lConstraint.Count; i0++)
            {
                dbConstraint pConstraint = (dbConstraint)pPack.lConstraint[i0];
                writer_Constraint(fp, pConstraint);
            }
            for (int i0 = 0; i0 < pPack.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pPack.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pPack.lFile.Count; i0++)
            {
                dbFile pFile = (dbFile)pPack.lFile[i0];
                writer_File(fp, pFile);
            }
            for (int i0 = 0; i0 < pPack.lNonPropogated.Count; i0++)
            {
                dbNonPropogated pNonPropogated = (dbNonPropogated)pPack.lNonPropogated[i0];
                writer_NonPropogated(fp, pNonPropogated);
            }
            for (int i0 = 0; i0 < pPack.lPadStack.Count; i0++)
            {
                dbPadStack pPadStack = (dbPadStack)pPack.lPadStack[i0];
                // Pad stacks under a pack can hold their own views, so writer_PadStack may call
                // writer_View again from here.
                writer_PadStack(fp, pPadStack);
            }
            for (int i0 = 0; i0 < pPack.lFiducial.Count; i0++)
            {
                dbFiducial pFiducial = (dbFiducial)pPack.lFiducial[i0];
                writer_Fiducial(fp, pFiducial);
            }
            for (int i0 = 0; i0 < pPack.lFamily.Count; i0++)
            {
                dbFamily pFamily = (dbFamily)pPack.lFamily[i0];
                // Family entries are leaves with a name, a description and two picture fields.
                writer_Family(fp, pFamily);
            }
            for (int i0 = 0; i0 < pPack.lThermal.Count; i0++)
            {
                dbThermal pThermal = (dbThermal)pPack.lThermal[i0];
                // Thermal entries are leaves with sizes, grid and via fields.
                writer_Thermal(fp, pThermal);
            }
            // Each variance list has its own writer, because the variance types carry different
            // fields. Only Variance3, Variance4 and Variance8 have children.
            for (int i0 = 0; i0 < pPack.lVariance1.Count; i0++)
            {
                dbVariance1 pVariance = (dbVariance1)pPack.lVariance1[i0];
                // Variance1 writes only name and seq.
                writer_Variance1(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance2.Count; i0++)
            {
                dbVariance2 pVariance = (dbVariance2)pPack.lVariance2[i0];
                writer_Variance2(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance3.Count; i0++)
            {
                dbVariance3 pVariance = (dbVariance3)pPack.lVariance3[i0];
                writer_Variance3(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance4.Count; i0++)
            {
                dbVariance4 pVariance = (dbVariance4)pPack.lVariance4[i0];
                writer_Variance4(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance5.Count; i0++)
            {
                dbVariance5 pVariance = (dbVariance5)pPack.lVariance5[i0];
                writer_Variance5(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance6.Count; i0++)
            {
                dbVariance6 pVariance = (dbVariance6)pPack.lVariance6[i0];
                writer_Variance6(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance7.Count; i0++)
            {
                dbVariance7 pVariance = (dbVariance7)pPack.lVariance7[i0];
                writer_Variance7(fp, pVariance);
            }
            for (int i0 = 0; i0 < pPack.lVariance8.Count; i0++)
            {
                dbVariance8 pVariance = (dbVariance8)pPack.lVariance8[i0];
                writer_Variance8(fp, pVariance);
            }
            // Written after all eight variance lists have been walked.
            fp.WriteLine("</Pack>\n");
        }
        public static void writer_Variance1(StreamWriter fp, dbVariance1 pVariance1)
        {
            // Leaf with name and seq. It is reached only from writer_Pack.
            fp.WriteLine("<Variance1 ");
            fp.WriteLine(" name=\"" + pVariance1.name + "\"");
            fp.WriteLine(" seq=\"" + pVariance1.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Variance1>\n");
        }
        public static void writer_Variance2(StreamWriter fp, dbVariance2 pVariance2)
        {
            fp.WriteLine("<Variance2 ");
            fp.WriteLine(" name=\"" + pVariance2.name + "\"");
            // Variance2 adds newName between name and seq, and has no children.
            fp.WriteLine(" newName=\"" + pVariance2.newName + "\"");
            fp.WriteLine(" seq=\"" + pVariance2.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Variance2>\n");
        }
        public static void writer_Variance3(StreamWriter fp, dbVariance3 pVariance3)
        {
            fp.WriteLine("<Variance3 ");
            fp.WriteLine(" name=\"" + pVariance3.name + "\"");
            fp.WriteLine(" newName=\"" + pVariance3.newName + "\"");
            fp.WriteLine(" seq=\"" + pVariance3.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            // Variance3 writes views before unique values, and each view can expand into a full
            // View subtree.
            for (int i0 = 0; i0 < pVariance3.lView.Count; i0++)
            {
                dbView pView = (dbView)pVariance3.lView[i0];
                writer_View(fp, pView);
            }
            for (int i0 = 0; i0 < pVariance3.lUniqueValue.Count; i0++)
            {
                dbUniqueValue pUniqueValue = (dbUniqueValue)pVariance3.lUniqueValue[i0];
                writer_UniqueValue(fp, pUniqueValue);
            }
            fp.WriteLine("</Variance3>\n");
        }
        public static void writer_Variance4(StreamWriter fp, dbVariance4 pVariance4)
        {
            fp.WriteLine("<Variance4 ");
            fp.WriteLine(" name=\"" + pVariance4.name + "\"");
            fp.WriteLine(" seq=\"" + pVariance4.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pVariance4.lPadStack.Count; i0++)
            {
                dbPadStack pPadStack = (dbPadStack)pVariance4.lPadStack[i0];
                // Variance4 writes its pad stacks before its unique values.
                writer_PadStack(fp, pPadStack);
            }
            for (int i0 = 0; i0 < pVariance4.lUniqueValue.Count; i0++)
            {
                dbUniqueValue pUniqueValue = (dbUniqueValue)pVariance4.lUniqueValue[i0];
                writer_UniqueValue(fp, pUniqueValue);
            }
            fp.WriteLine("</Variance4>\n");
        }
        public static void writer_Variance5(StreamWriter fp, dbVariance5 pVariance5)
        {
            fp.WriteLine("<Variance5 ");
            fp.WriteLine(" name=\"" + pVariance5.name + "\"");
            // Variance5 carries a point and a rotation, with the origin in the same "(x:y)" form
            // used elsewhere.
            fp.WriteLine(" origin=\"(" + pVariance5.origin.x.ToString() + ":" + pVariance5.origin.y.ToString() + ")\"");
            fp.WriteLine(" rotation=\"" + pVariance5.rotation.ToString() + "\"");
            fp.WriteLine(" seq=\"" + pVariance5.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Variance5>\n");
        }
        public static void writer_Variance6(StreamWriter fp, dbVariance6 pVariance6)
        {
            fp.WriteLine("<Variance6 ");
            fp.WriteLine(" name=\"" + pVariance6.name + "\"");
            // Variance6 carries assignedName between name and seq.
            fp.WriteLine(" assignedName=\"" + pVariance6.assignedName + "\"");
            fp.WriteLine(" seq=\"" + pVariance6.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Variance6>\n");
        }
        public static void writer_Variance7(StreamWriter fp, dbVariance7 pVariance7)
        {
            fp.WriteLine("<Variance7 ");
            fp.WriteLine(" name=\"" + pVariance7.name + "\"");
            fp.WriteLine(" origin=\"(" + pVariance7.origin.x.ToString() + ":" + pVariance7.origin.y.ToString() + ")\"");
            fp.WriteLine(" rotation=\"" + pVariance7.rotation.ToString() + "\"");
            // Variance7 has Variance5's fields plus padName, written between rotation and seq.
            fp.WriteLine(" padName=\"" + pVariance7.padName + "\"");
            fp.WriteLine(" seq=\"" + pVariance7.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Variance7>\n");
        }
        public static void writer_Variance8(StreamWriter fp, dbVariance8 pVariance8)
        {
            fp.WriteLine("<Variance8 ");
            // Variance8 has no name. seq is its only attribute, and its content is a list of Layer
            // elements.
            fp.WriteLine(" seq=\"" + pVariance8.seq.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pVariance8.lLayer.Count; i0++)
            {
                dbLayer pLayer = (dbLayer)pVariance8.lLayer[i0];
                writer_Layer(fp, pLayer);
            }
            fp.WriteLine("</Variance8>\n");
        }
        public static void writer_PadShapes(StreamWriter fp, dbPadShapes pPadShapes)
        {
            // PadShapes is a leaf. layerName and shapeName are joined directly, while width and
            // height go through ToString.
            fp.WriteLine("<PadShapes ");
            fp.WriteLine(" layerName=\"" + pPadShapes.layerName + "\"");
            fp.WriteLine(" shapeName=\"" + pPadShapes.shapeName + "\"");
            fp.WriteLine(" width=\"" + pPadShapes.width.ToString() + "\"");
            fp.WriteLine(" height=\"" + pPadShapes.height.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</PadShapes>\n");
        }
        public static void writer_PadStackHole(StreamWriter fp, dbPadStackHole pPadStackHole)
        {
            // Reached only from writer_PadStack. Every field except name goes through ToString.
            fp.WriteLine("<PadStackHole ");
            fp.WriteLine(" name=\"" + pPadStackHole.name + "\"");
            fp.WriteLine(" Height=\"" + pPadStackHole.Height.ToString() + "\"");
            fp.WriteLine(" NegativeTolerance=\"" + pPadStackHole.NegativeTolerance.ToString() + "\"");
            fp.WriteLine(" PositiveTolerance=\"" + pPadStackHole.PositiveTolerance.ToString() + "\"");
            fp.WriteLine(" Plated=\"" + pPadStackHole.Plated.ToString() + "\"");
            fp.WriteLine(" Shape=\"" + pPadStackHole.Shape.ToString() + "\"");
            fp.WriteLine(" Width=\"" + pPadStackHole.Width.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</PadStackHole>\n");
        }
        /// <summary>
        /// PadStack writes all its dimension fields with ToString, in the current culture, then its
        /// views and hole definitions.
        /// </summary>
        public static void writer_PadStack(StreamWriter fp, dbPadStack pPadStack)
        {
            // Reached from writer_Library, writer_Pack, writer_Variance4 and writer_Top.
            fp.WriteLine("<PadStack ");
            fp.WriteLine(" name=\"" + pPadStack.name + "\"");
            fp.WriteLine(" assignedName1=\"" + pPadStack.assignedName1 + "\"");
            fp.WriteLine(" assignedName2=\"" + pPadStack.assignedName2 + "\"");
            fp.WriteLine(" MGCPadType=\"" + pPadStack.MGCPadType.ToString() + "\"");
            // Options through Auto_Trim_Under_Body are joined directly, and the sizes that follow
            // go through ToString. Unlike writer_Pack, nothing here is escaped.
            fp.WriteLine(" Options=\"" + pPadStack.Options + "\"");
            fp.WriteLine(" Use_Settings=\"" + pPadStack.Use_Settings + "\"");
            fp.WriteLine(" Calculator=\"" + pPadStack.Calculator + "\"");
            fp.WriteLine(" Hole_Calculator=\"" + pPadStack.Hole_Calculator + "\"");
            fp.WriteLine(" Pad_Shape=\"" + pPadStack.Pad_Shape + "\"");
            fp.WriteLine(" Pad_Shape_Pin_1=\"" + pPadStack.Pad_Shape_Pin_1 + "\"");
            fp.WriteLine(" Pad_Type=\"" + pPadStack.Pad_Type + "\"");
            fp.WriteLine(" Auto_Trim_Under_Body=\"" + pPadStack.Auto_Trim_Under_Body + "\"");
            fp.WriteLine(" Ball_Size_Min=\"" + pPadStack.Ball_Size_Min.ToString() + "\"");
            fp.WriteLine(" Ball_Size_Max=\"" + pPadStack.Ball_Size_Max.ToString() + "\"");
            fp.WriteLine(" Lead_Size_Min=\"" + pPadStack.Lead_Size_Min.ToString() + "\"");
            fp.WriteLine(" Lead_Size_Max=\"" + pPadStack.Lead_Size_Max.ToString() + "\"");
            fp.WriteLine(" Range_Low=\"" + pPadStack.Range_Low.ToString() + "\"");
            fp.WriteLine(" Range_High=\"" + pPadStack.Range_High.ToString() + "\"");
            fp.WriteLine(" T=\"" + pPadStack.T.ToString() + "\"");
            fp.WriteLine(" W=\"" + pPadStack.W.ToString() + "\"");
            fp.WriteLine(" Ball_Type=\"" + pPadStack.Ball_Type + "\"");
            fp.WriteLine(" Fabrication_Tol=\"" + pPadStack.Fabrication_Tol.ToString() + "\"");
            fp.WriteLine(" Placement_Tol=\"" + pPadStack.Placement_Tol.ToString() + "\"");
            fp.WriteLine(" Land_Geometry_Snap=\"" + pPadStack.Land_Geometry_Snap.ToString() + "\"");
            fp.WriteLine(" Adjustment=\"" + pPadStack.Adjustment.ToString() + "\"");
            fp.WriteLine(" Variation=\"" + pPadStack.Variation.ToString() + "\"");
            fp.WriteLine(" Solder_Mask_Excess=\"" + pPadStack.Solder_Mask_Excess.ToString() + "\"");
            fp.WriteLine(" Paste_Mask_Excess=\"" + pPadStack.Paste_Mask_Excess.ToString() + "\"");
            fp.WriteLine(" Corner_Radius=\"" + pPadStack.Corner_Radius.ToString() + "\"");
            fp.WriteLine(" Chamfer=\"" + pPadStack.Chamfer.ToString() + "\"");
            // lr, ll, ur and ul follow Corner_Radius and Chamfer, the same grouping writer_Polygon
            // uses.
            fp.WriteLine(" lr=\"" + pPadStack.lr.ToString() + "\"");
            fp.WriteLine(" ll=\"" + pPadStack.ll.ToString() + "\"");
            fp.WriteLine(" ur=\"" + pPadStack.ur.ToString() + "\"");
            fp.WriteLine(" ul=\"" + pPadStack.ul.ToString() + "\"");
            fp.WriteLine(" Angle=\"" + pPadStack.Angle.ToString() + "\"");
            // Toe, heel and side values are grouped by level: Max, then Nom, then Min, then User.
            // This differs from the Min, Max, Nom order of writer_Pack's triples.
            fp.WriteLine(" Toe_Max=\"" + pPadStack.Toe_Max.ToString() + "\"");
            fp.WriteLine(" Heel_Max=\"" + pPadStack.Heel_Max.ToString() + "\"");
            fp.WriteLine(" Side_Max=\"" + pPadStack.Side_Max.ToString() + "\"");
            fp.WriteLine(" Toe_Nom=\"" + pPadStack.Toe_Nom.ToString() + "\"");
            fp.WriteLine(" Heel_Nom=\"" + pPadStack.Heel_Nom.ToString() + "\"");
            fp.WriteLine(" Side_Nom=\"" + pPadStack.Side_Nom.ToString() + "\"");
            fp.WriteLine(" Toe_Min=\"" + pPadStack.Toe_Min.ToString() + "\"");
            fp.WriteLine(" Heel_Min=\"" + pPadStack.Heel_Min.ToString() + "\"");
            fp.WriteLine(" Side_Min=\"" + pPadStack.Side_Min.ToString() + "\"");
            fp.WriteLine(" Toe_User=\"" + pPadStack.Toe_User.ToString() + "\"");
            fp.WriteLine(" Heel_User=\"" + pPadStack.Heel_User.ToString() + "\"");
            fp.WriteLine(" Side_User=\"" + pPadStack.Side_User.ToString() + "\"");
            fp.WriteLine(" Courtyard_Excess_Max=\"" + pPadStack.Courtyard_Excess_Max.ToString() + "\"");
            fp.WriteLine(" Courtyard_Excess_Nom=\"" + pPadStack.Courtyard_Excess_Nom.ToString() + "\"");
            fp.WriteLine(" Courtyard_Excess_Min=\"" + pPadStack.Courtyard_Excess_Min.ToString() + "\"");
            fp.WriteLine(" Courtyard_Excess_User=\"" + pPadStack.Courtyard_Excess_User.ToString() + "\"");
            fp.WriteLine(" Dfa_Bound_Top_Excess=\"" + pPadStack.Dfa_Bound_Top_Excess.ToString() + "\"");
            fp.WriteLine(" No_Probe_Top_Excess=\"" + pPadStack.No_Probe_Top_Excess.ToString() + "\"");
            // Drill_Size is followed by Nom, Max and Min, while Annular_Ring below is followed by
            // Nom, Min and Max. Each line still pairs its own name with its own field, so the
            // difference only changes positions.
            fp.WriteLine(" Drill_Size=\"" + pPadStack.Drill_Size.ToString() + "\"");
            fp.WriteLine(" Drill_Size_Nom=\"" + pPadStack.Drill_Size_Nom.ToString() + "\"");
            fp.WriteLine(" Drill_Size_Max=\"" + pPadStack.Drill_Size_Max.ToString() + "\"");
            fp.WriteLine(" Drill_Size_Min=\"" + pPadStack.Drill_Size_Min.ToString() + "\"");
            fp.WriteLine(" Annular_Ring=\"" + pPadStack.Annular_Ring.ToString() + "\"");
            fp.WriteLine(" Annular_Ring_Nom=\"" + pPadStack.Annular_Ring_Nom.ToString() + "\"");
            fp.WriteLine(" Annular_Ring_Min=\"" + pPadStack.Annular_Ring_Min.ToString() + "\"");
            fp.WriteLine(" Annular_Ring_Max=\"" + pPadStack.Annular_Ring_Max.ToString() + "\"");
            fp.WriteLine(" Hole_Over_Lead_Min=\"" + pPadStack.Hole_Over_Lead_Min.ToString() + "\"");
            fp.WriteLine(" Hole_Over_Lead_Nom=\"" + pPadStack.Hole_Over_Lead_Nom.ToString() + "\"");
            fp.WriteLine(" Hole_Over_Lead_Max=\"" + pPadStack.Hole_Over_Lead_Max.ToString() + "\"");
            fp.WriteLine(" Alt_Drill_Size=\"" + pPadStack.Alt_Drill_Size.ToString() + "\"");
            fp.WriteLine(" Alt_Annular_Ring=\"" + pPadStack.Alt_Annular_Ring.ToString() + "\"");
            fp.WriteLine(" Fab_Allowance_Min=\"" + pPadStack.Fab_Allowance_Min.ToString() + "\"");
            fp.WriteLine(" Fab_Allowance_Nom=\"" + pPadStack.Fab_Allowance_Nom.ToString() + "\"");
            fp.WriteLine(" Fab_Allowance_Max=\"" + pPadStack.Fab_Allowance_Max.ToString() + "\"");
            fp.WriteLine(" Thermal_ID_Hole_Min=\"" + pPadStack.Thermal_ID_Hole_Min.ToString() + "\"");
            fp.WriteLine(" Thermal_ID_Hole_Nom=\"" + pPadStack.Thermal_ID_Hole_Nom.ToString() + "\"");
            fp.WriteLine(" Thermal_ID_Hole_Max=\"" + pPadStack.Thermal_ID_Hole_Max.ToString() + "\"");
            fp.WriteLine(" Thermal_OD_Hole_Min=\"" + pPadStack.Thermal_OD_Hole_Min.ToString() + "\"");
            fp.WriteLine(" Thermal_OD_Hole_Nom=\"" + pPadStack.Thermal_OD_Hole_Nom.ToString() + "\"");
            fp.WriteLine(" Thermal_OD_Hole_Max=\"" + pPadStack.Thermal_OD_Hole_Max.ToString() + "\"");
            fp.WriteLine(" X_User=\"" + pPadStack.X_User.ToString() + "\"");
            fp.WriteLine(" Y_User=\"" + pPadStack.Y_User.ToString() + "\"");
            fp.WriteLine(" X2_User=\"" + pPadStack.X2_User.ToString() + "\"");
            fp.WriteLine(" Y2_User=\"" + pPadStack.Y2_User.ToString() + "\"");
            fp.WriteLine(" Mount_Size_X=\"" + pPadStack.Mount_Size_X.ToString() + "\"");
            fp.WriteLine(" Mount_Size_Y=\"" + pPadStack.Mount_Size_Y.ToString() + "\"");
            fp.WriteLine(" DX_Center_Land=\"" + pPadStack.DX_Center_Land.ToString() + "\"");
            fp.WriteLine(" DX_Extend_Land=\"" + pPadStack.DX_Extend_Land.ToString() + "\"");
            fp.WriteLine(" DY_Center_Land=\"" + pPadStack.DY_Center_Land.ToString() + "\"");
            fp.WriteLine(" DY_Extend_Land=\"" + pPadStack.DY_Extend_Land.ToString() + "\"");
            fp.WriteLine(" User_Specified=\"" + pPadStack.User_Specified.ToString() + "\"");
            fp.WriteLine(" T_Thermal=\"" + pPadStack.T_Thermal.ToString() + "\"");
            fp.WriteLine(" W_Thermal=\"" + pPadStack.W_Thermal.ToString() + "\"");
            fp.WriteLine(" rows=\"" + pPadStack.rows.ToString() + "\"");
            fp.WriteLine(" columns=\"" + pPadStack.columns.ToString() + "\"");
            fp.WriteLine(" Row_Offset=\"" + pPadStack.Row_Offset.ToString() + "\"");
            fp.WriteLine(" Column_Offset=\"" + pPadStack.Column_Offset.ToString() + "\"");
            fp.WriteLine(" Placement_Grid_X=\"" + pPadStack.Placement_Grid_X.ToString() + "\"");
            fp.WriteLine(" Placement_Grid_Y=\"" + pPadStack.Placement_Grid_Y.ToString() + "\"");
            fp.WriteLine(" Paste_Mask_X_Size=\"" + pPadStack.Paste_Mask_X_Size.ToString() + "\"");
            fp.WriteLine(" Paste_Mask_Y_Size=\"" + pPadStack.Paste_Mask_Y_Size.ToString() + "\"");
            fp.WriteLine(" Thermal_Solder_Excess=\"" + pPadStack.Thermal_Solder_Excess.ToString() + "\"");
            fp.WriteLine(" Via_Stack_Name=\"" + pPadStack.Via_Stack_Name + "\"");
            fp.WriteLine(" Via_Hole_Size=\"" + pPadStack.Via_Hole_Size.ToString() + "\"");
            fp.WriteLine(" Via_Pad_Size_Top=\"" + pPadStack.Via_Pad_Size_Top.ToString() + "\"");
            fp.WriteLine(" Via_Pad_Size_Bottom=\"" + pPadStack.Via_Pad_Size_Bottom.ToString() + "\"");
            fp.WriteLine(" Via_Solder_Mask_Top=\"" + pPadStack.Via_Solder_Mask_Top.ToString() + "\"");
            fp.WriteLine(" Via_Solder_Mask_Bottom=\"" + pPadStack.Via_Solder_Mask_Bottom.ToString() + "\"");
            fp.WriteLine(" Via_Paste_Mask_Top=\"" + pPadStack.Via_Paste_Mask_Top.ToString() + "\"");
            fp.WriteLine(" Via_Paste_Mask_Bottom=\"" + pPadStack.Via_Paste_Mask_Bottom.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPadStack.lView.Count; i0++)
            {
                dbView pView = (dbView)pPadStack.lView[i0];
                // Views come before hole definitions, and each view may expand into a full View
                // subtree.
                writer_View(fp, pView);
            }
            for (int i0 = 0; i0 < pPadStack.lPadStackHole.Count; i0++)
            {
                dbPadStackHole pPadStackHole = (dbPadStackHole)pPadStack.lPadStackHole[i0];
                // Hole definitions are the last children of a pad stack.
                writer_PadStackHole(fp, pPadStackHole);
            }
            fp.WriteLine("</PadStack>\n");
        }
        /// <summary>
        /// Setting is a leaf with a flat set of named values. The string and numeric fields are
        /// mixed, and only the numeric ones go through ToString.
        /// </summary>
        public static void writer_Setting(StreamWriter fp, dbSetting pSetting)
        {
            // Reached only from writer_Settings. name comes first, then the ref-des and silkscreen
            // fields.
            fp.WriteLine("<Setting ");
            fp.WriteLine(" name=\"" + pSetting.name + "\"");
            fp.WriteLine(" Assembly_Ref_Des=\"" + pSetting.Assembly_Ref_Des + "\"");
            fp.WriteLine(" Silkscreen_Ref_Des=\"" + pSetting.Silkscreen_Ref_Des + "\"");
            fp.WriteLine(" Silkscreen_Device=\"" + pSetting.Silkscreen_Device + "\"");
            fp.WriteLine(" Do_Not_Export_Silkscreen=\"" + pSetting.Do_Not_Export_Silkscreen + "\"");
            fp.WriteLine(" Silk_Line_Width=\"" + pSetting.Silk_Line_Width.ToString() + "\"");
            fp.WriteLine(" Silk_Text_Height_Min=\"" + pSetting.Silk_Text_Height_Min.ToString() + "\"");
            fp.WriteLine(" Silk_Text_Height_Max=\"" + pSetting.Silk_Text_Height_Max.ToString() + "\"");
            fp.WriteLine(" Silk_Text_Ratio=\"" + pSetting.Silk_Text_Ratio.ToString() + "\"");
            fp.WriteLine(" Ass_Line_Width=\"" + pSetting.Ass_Line_Width.ToString() + "\"");
            fp.WriteLine(" Ass_Text_Height_Min=\"" + pSetting.Ass_Text_Height_Min.ToString() + "\"");
            fp.WriteLine(" Ass_Text_Height_Max=\"" + pSetting.Ass_Text_Height_Max.ToString() + "\"");
            fp.WriteLine(" Ass_Text_Ratio=\"" + pSetting.Ass_Text_Ratio.ToString() + "\"");
            fp.WriteLine(" Court_Line_Width=\"" + pSetting.Court_Line_Width.ToString() + "\"");
            fp.WriteLine(" Comp_Line_Width=\"" + pSetting.Comp_Line_Width.ToString() + "\"");
            fp.WriteLine(" Fid_Shape=\"" + pSetting.Fid_Shape + "\"");
            fp.WriteLine(" Fid_Land_Size=\"" + pSetting.Fid_Land_Size.ToString() + "\"");
            fp.WriteLine(" Fid_Mask_Size=\"" + pSetting.Fid_Mask_Size.ToString() + "\"");
            fp.WriteLine(" Fid_KeepOut_Size=\"" + pSetting.Fid_KeepOut_Size.ToString() + "\"");
            fp.WriteLine(" Land_Land_Space=\"" + pSetting.Land_Land_Space.ToString() + "\"");
            fp.WriteLine(" Land_Tab_Space=\"" + pSetting.Land_Tab_Space.ToString() + "\"");
            fp.WriteLine(" Silk_Pad_Space=\"" + pSetting.Silk_Pad_Space.ToString() + "\"");
            fp.WriteLine(" Thermal_Solder_Excess=\"" + pSetting.Thermal_Solder_Excess.ToString() + "\"");
            fp.WriteLine(" Thermal_Paste_Reduce=\"" + pSetting.Thermal_Paste_Reduce.ToString() + "\"");
            fp.WriteLine(" Ref_Des_Place_Assby=\"" + pSetting.Ref_Des_Place_Assby + "\"");
            fp.WriteLine(" Ref_Des_Place_Silk=\"" + pSetting.Ref_Des_Place_Silk + "\"");
            fp.WriteLine(" Courtyard_Is_Comp_Body=\"" + pSetting.Courtyard_Is_Comp_Body + "\"");
            fp.WriteLine(" Allegro_Silk_Text_Block=\"" + pSetting.Allegro_Silk_Text_Block + "\"");
            fp.WriteLine(" Allegro_Assby_Text_Block=\"" + pSetting.Allegro_Assby_Text_Block + "\"");
            fp.WriteLine(" UseBaseUnitsInNaming=\"" + pSetting.UseBaseUnitsInNaming + "\"");
            fp.WriteLine(" DesignParamsFile=\"" + pSetting.DesignParamsFile + "\"");
            fp.WriteLine(" UserPadMaskLayers=\"" + pSetting.UserPadMaskLayers + "\"");
            fp.WriteLine(" PinTextBlock=\"" + pSetting.PinTextBlock + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Setting>\n");
        }
        public static void writer_Fiducial(StreamWriter fp, dbFiducial pFiducial)
        {
            // Fiducial is a leaf reached from writer_Library and writer_Pack. name and Shape are
            // joined directly.
            fp.WriteLine("<Fiducial ");
            fp.WriteLine(" name=\"" + pFiducial.name + "\"");
            fp.WriteLine(" Shape=\"" + pFiducial.Shape + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Fiducial>\n");
        }
        public static void writer_Thermal(StreamWriter fp, dbThermal pThermal)
        {
            // Thermal is a leaf reached from writer_Pack and writer_Thermals.
            fp.WriteLine("<Thermal ");
            fp.WriteLine(" name=\"" + pThermal.name + "\"");
            fp.WriteLine(" Fid_Shape=\"" + pThermal.Fid_Shape + "\"");
            fp.WriteLine(" T_Thermal=\"" + pThermal.T_Thermal.ToString() + "\"");
            fp.WriteLine(" W_Thermal=\"" + pThermal.W_Thermal.ToString() + "\"");
            fp.WriteLine(" rows=\"" + pThermal.rows.ToString() + "\"");
            fp.WriteLine(" columns=\"" + pThermal.columns.ToString() + "\"");
            fp.WriteLine(" Placement_Grid_X=\"" + pThermal.Placement_Grid_X.ToString() + "\"");
            fp.WriteLine(" Placement_Grid_Y=\"" + pThermal.Placement_Grid_Y.ToString() + "\"");
            fp.WriteLine(" Paste_Mask_X_Size=\"" + pThermal.Paste_Mask_X_Size.ToString() + "\"");
            fp.WriteLine(" Paste_Mask_Y_Size=\"" + pThermal.Paste_Mask_Y_Size.ToString() + "\"");
            fp.WriteLine(" Thermal_Solder_Excess=\"" + pThermal.Thermal_Solder_Excess.ToString() + "\"");
            fp.WriteLine(" Corner_Radius=\"" + pThermal.Corner_Radius.ToString() + "\"");
            fp.WriteLine(" Chamfer=\"" + pThermal.Chamfer.ToString() + "\"");
            fp.WriteLine(" Via_Stack_Name=\"" + pThermal.Via_Stack_Name + "\"");
            fp.WriteLine(" Via_Pad_Size=\"" + pThermal.Via_Pad_Size.ToString() + "\"");
            fp.WriteLine(" Via_Hole_Size=\"" + pThermal.Via_Hole_Size.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Thermal>\n");
        }
        public static void writer_Family(StreamWriter fp, dbFamily pFamily)
        {
            // Family is a leaf reached only from writer_Pack. All four fields are joined directly.
            fp.WriteLine("<Family ");
            fp.WriteLine(" name=\"" + pFamily.name + "\"");
            fp.WriteLine(" description=\"" + pFamily.description + "\"");
            fp.WriteLine(" picture1=\"" + pFamily.picture1 + "\"");
            fp.WriteLine(" picture2=\"" + pFamily.picture2 + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Family>\n");
        }
        /// <summary>
        /// Packs, Settings, ThermalPads, DrillTables, UndoObjs, Documents, Projects and the
        /// search-path lists are wrapper elements. They have no attributes and exist only to group
        /// their child list.
        /// </summary>
        public static void writer_Packs(StreamWriter fp, dbPacks pPacks)
        {
            // Reached only from writer_Top. Every entry is a full Pack with all of its scalar and
            // child elements.
            fp.WriteLine("<Packs ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPacks.lPack.Count; i0++)
            {
                dbPack pPack = (dbPack)pPacks.lPack[i0];
                writer_Pack(fp, pPack);
            }
            fp.WriteLine("</Packs>\n");
        }
        public static void writer_Settings(StreamWriter fp, dbSettings pSettings)
        {
            // Reached only from writer_Top. Each Setting is a leaf.
            fp.WriteLine("<Settings ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pSettings.lSetting.Count; i0++)
            {
                dbSetting pSetting = (dbSetting)pSettings.lSetting[i0];
                writer_Setting(fp, pSetting);
            }
            fp.WriteLine("</Settings>\n");
        }
        public static void writer_Thermals(StreamWriter fp, dbThermals pThermals)
        {
            // Thermals has a name and a Type, so unlike ThermalPads it carries attributes of its
            // own.
            fp.WriteLine("<Thermals ");
            fp.WriteLine(" name=\"" + pThermals.name + "\"");
            fp.WriteLine(" Type=\"" + pThermals.Type + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pThermals.lThermal.Count; i0++)
            {
                dbThermal pThermal = (dbThermal)pThermals.lThermal[i0];
                writer_Thermal(fp, pThermal);
            }
            fp.WriteLine("</Thermals>\n");
        }
        public static void writer_ThermalPads(StreamWriter fp, dbThermalPads pThermalPads)
        {
            // The nesting is ThermalPads, then Thermals, then Thermal.
            fp.WriteLine("<ThermalPads ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pThermalPads.lThermals.Count; i0++)
            {
                dbThermals pThermals = (dbThermals)pThermalPads.lThermals[i0];
                writer_Thermals(fp, pThermals);
            }
            fp.WriteLine("</ThermalPads>\n");
        }
        public static void writer_DrillPad(StreamWriter fp, dbDrillPad pDrillPad)
        {
            // DrillPad is a leaf reached only from writer_DrillPads. Its two names are joined
            // directly and every size goes through ToString.
            fp.WriteLine("<DrillPad ");
            fp.WriteLine(" circularName=\"" + pDrillPad.circularName + "\"");
            fp.WriteLine(" squareName=\"" + pDrillPad.squareName + "\"");
            fp.WriteLine(" leadDiameter=\"" + pDrillPad.leadDiameter.ToString() + "\"");
            fp.WriteLine(" holeDiameter=\"" + pDrillPad.holeDiameter.ToString() + "\"");
            fp.WriteLine(" land=\"" + pDrillPad.land.ToString() + "\"");
            fp.WriteLine(" internalLand=\"" + pDrillPad.internalLand.ToString() + "\"");
            fp.WriteLine(" oppositeLand=\"" + pDrillPad.oppositeLand.ToString() + "\"");
            fp.WriteLine(" solderMask=\"" + pDrillPad.solderMask.ToString() + "\"");
            fp.WriteLine(" assemblyMask=\"" + pDrillPad.assemblyMask.ToString() + "\"");
            fp.WriteLine(" antiPad=\"" + pDrillPad.antiPad.ToString() + "\"");
            fp.WriteLine(" thermalOD=\"" + pDrillPad.thermalOD.ToString() + "\"");
            fp.WriteLine(" thermalID=\"" + pDrillPad.thermalID.ToString() + "\"");
            fp.WriteLine(" thermalSpoke=\"" + pDrillPad.thermalSpoke.ToString() + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</DrillPad>\n");
        }
        public static void writer_DrillPads(StreamWriter fp, dbDrillPads pDrillPads)
        {
            // Reached only from writer_DrillTables. name is its only attribute.
            fp.WriteLine("<DrillPads ");
            fp.WriteLine(" name=\"" + pDrillPads.name + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pDrillPads.lDrillPad.Count; i0++)
            {
                dbDrillPad pDrillPad = (dbDrillPad)pDrillPads.lDrillPad[i0];
                writer_DrillPad(fp, pDrillPad);
            }
            fp.WriteLine("</DrillPads>\n");
        }
        public static void writer_DrillTables(StreamWriter fp, dbDrillTables pDrillTables)
        {
            // The nesting is DrillTables, then DrillPads, then DrillPad, so each DrillPad sits
            // three elements below Top.
            fp.WriteLine("<DrillTables ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pDrillTables.lDrillPads.Count; i0++)
            {
                dbDrillPads pDrillPads = (dbDrillPads)pDrillTables.lDrillPads[i0];
                writer_DrillPads(fp, pDrillPads);
            }
            fp.WriteLine("</DrillTables>\n");
        }
        public static void writer_UndoObj(StreamWriter fp, dbUndoObj pUndoObj)
        {
            // action is its only attribute. The shapes and pins it holds follow in a fixed order.
            fp.WriteLine("<UndoObj ");
            fp.WriteLine(" action=\"" + pUndoObj.action.ToString() + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pUndoObj.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pUndoObj.lRectangle[i0];
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pUndoObj.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pUndoObj.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pUndoObj.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pUndoObj.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pUndoObj.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pUndoObj.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pUndoObj.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pUndoObj.lArc[i0];
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pUndoObj.lPin.Count; i0++)
            {
                dbPin pPin = (dbPin)pUndoObj.lPin[i0];
                // Pins are the last children of an undo object, and each pin expands through
                // writer_Pin.
                writer_Pin(fp, pPin);
            }
            fp.WriteLine("</UndoObj>\n");
        }
        public static void writer_UndoObjs(StreamWriter fp, dbUndoObjs pUndoObjs)
        {
            // Reached only from writer_Top. It has no attributes and only wraps UndoObj entries.
            fp.WriteLine("<UndoObjs ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pUndoObjs.lUndoObj.Count; i0++)
            {
                dbUndoObj pUndoObj = (dbUndoObj)pUndoObjs.lUndoObj[i0];
                writer_UndoObj(fp, pUndoObj);
            }
            fp.WriteLine("</UndoObjs>\n");
        }
        /// <summary>
        /// Style writes its export and colour fields as raw strings, then its pin-name mappings,
        /// part-name mappings, properties, attributes and PptRecords.
        /// </summary>
        public static void writer_Style(StreamWriter fp, dbStyle pStyle)
        {
            // Reached only from writer_Top. Numeric layout fields come first, then the export
            // fields.
            fp.WriteLine("<Style ");
            fp.WriteLine(" name=\"" + pStyle.name + "\"");
            fp.WriteLine(" scaleOnExport=\"" + pStyle.scaleOnExport.ToString() + "\"");
            fp.WriteLine(" Pin_Grid=\"" + pStyle.Pin_Grid.ToString() + "\"");
            fp.WriteLine(" Pin_Wisker=\"" + pStyle.Pin_Wisker.ToString() + "\"");
            fp.WriteLine(" Left_Right_Space=\"" + pStyle.Left_Right_Space.ToString() + "\"");
            fp.WriteLine(" Top_Bottom_Space=\"" + pStyle.Top_Bottom_Space.ToString() + "\"");
            fp.WriteLine(" Body_Width_Min=\"" + pStyle.Body_Width_Min.ToString() + "\"");
            fp.WriteLine(" Body_Height_Min=\"" + pStyle.Body_Height_Min.ToString() + "\"");
            fp.WriteLine(" Body_Width_Nom=\"" + pStyle.Body_Width_Nom.ToString() + "\"");
            fp.WriteLine(" Body_Text_Height=\"" + pStyle.Body_Text_Height.ToString() + "\"");
            fp.WriteLine(" Body_Property_Height=\"" + pStyle.Body_Property_Height.ToString() + "\"");
            fp.WriteLine(" Pin_Number_Height=\"" + pStyle.Pin_Number_Height.ToString() + "\"");
            fp.WriteLine(" Pin_Number_Font=\"" + pStyle.Pin_Number_Font + "\"");
            fp.WriteLine(" Pin_Number_FontSize=\"" + pStyle.Pin_Number_FontSize.ToString() + "\"");
            fp.WriteLine(" Pin_Number_Offset_X=\"" + pStyle.Pin_Number_Offset_X.ToString() + "\"");
            fp.WriteLine(" Pin_Number_Offset_Y=\"" + pStyle.Pin_Number_Offset_Y.ToString() + "\"");
            fp.WriteLine(" Pin_Number_Justify=\"" + pStyle.Pin_Number_Justify.ToString() + "\"");
            fp.WriteLine(" Pin_Name_Height=\"" + pStyle.Pin_Name_Height.ToString() + "\"");
            fp.WriteLine(" Pin_Name_Font=\"" + pStyle.Pin_Name_Font + "\"");
            fp.WriteLine(" Pin_Name_FontSize=\"" + pStyle.Pin_Name_FontSize.ToString() + "\"");
            fp.WriteLine(" Pin_Name_Offset_X=\"" + pStyle.Pin_Name_Offset_X.ToString() + "\"");
            fp.WriteLine(" Pin_Name_Offset_Y=\"" + pStyle.Pin_Name_Offset_Y.ToString() + "\"");
            fp.WriteLine(" Pin_Name_Offset_Add=\"" + pStyle.Pin_Name_Offset_Add.ToString() + "\"");
            fp.WriteLine(" Bubble_Type=\"" + pStyle.Bubble_Type.ToString() + "\"");
            // Export and the Exp_ fields are joined directly, so each prints whatever text its
            // field holds.
            fp.WriteLine(" Export=\"" + pStyle.Export + "\"");
            fp.WriteLine(" ExportUnits=\"" + pStyle.ExportUnits + "\"");
            fp.WriteLine(" Exp_Colors=\"" + pStyle.Exp_Colors + "\"");
            fp.WriteLine(" Exp_Font_Name=\"" + pStyle.Exp_Font_Name + "\"");
            fp.WriteLine(" Exp_Body_Pixel_Width=\"" + pStyle.Exp_Body_Pixel_Width + "\"");
            fp.WriteLine(" Exp_Body_Color=\"" + pStyle.Exp_Body_Color + "\"");
            fp.WriteLine(" Exp_Body_Label_Color=\"" + pStyle.Exp_Body_Label_Color + "\"");
            fp.WriteLine(" Exp_Body_Property_Color=\"" + pStyle.Exp_Body_Property_Color + "\"");
            fp.WriteLine(" Exp_Pin_Color=\"" + pStyle.Exp_Pin_Color + "\"");
            fp.WriteLine(" Exp_Pin_Label_Color=\"" + pStyle.Exp_Pin_Label_Color + "\"");
            fp.WriteLine(" Exp_Pin_Property_Color=\"" + pStyle.Exp_Pin_Property_Color + "\"");
            fp.WriteLine(" Exp_Body_Color_Code=\"" + pStyle.Exp_Body_Color_Code + "\"");
            fp.WriteLine(" Exp_Body_Label_Color_Code=\"" + pStyle.Exp_Body_Label_Color_Code + "\"");
            fp.WriteLine(" Exp_Body_Property_Color_Code=\"" + pStyle.Exp_Body_Property_Color_Code + "\"");
            fp.WriteLine(" Exp_Pin_Color_Code=\"" + pStyle.Exp_Pin_Color_Code + "\"");
            fp.WriteLine(" Exp_Pin_Label_Color_Code=\"" + pStyle.Exp_Pin_Label_Color_Code + "\"");
            fp.WriteLine(" Exp_Pin_Property_Color_Code=\"" + pStyle.Exp_Pin_Property_Color_Code + "\"");
            fp.WriteLine(" Exp_Part_Uppercase=\"" + pStyle.Exp_Part_Uppercase + "\"");
            fp.WriteLine(" Exp_Pin_Uppercase=\"" + pStyle.Exp_Pin_Uppercase + "\"");
            fp.WriteLine(" Exp_PN_Property=\"" + pStyle.Exp_PN_Property + "\"");
            fp.WriteLine(" Exp_Wide_Body_Paths=\"" + pStyle.Exp_Wide_Body_Paths + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pStyle.lPinNameMapping.Count; i0++)
            {
                dbPinNameMapping pPinNameMapping = (dbPinNameMapping)pStyle.lPinNameMapping[i0];
                // Pin mappings are written before part mappings, and both come before properties.
                writer_PinNameMapping(fp, pPinNameMapping);
            }
            for (int i0 = 0; i0 < pStyle.lPartNameMapping.Count; i0++)
            {
                dbPartNameMapping pPartNameMapping = (dbPartNameMapping)pStyle.lPartNameMapping[i0];
                writer_PartNameMapping(fp, pPartNameMapping);
            }
            for (int i0 = 0; i0 < pStyle.lProperty.Count; i0++)
            {
                dbProperty pProperty = (dbProperty)pStyle.lProperty[i0];
                writer_Property(fp, pProperty);
            }
            for (int i0 = 0; i0 < pStyle.lAttribute.Count; i0++)
            {
                dbAttribute pAttribute = (dbAttribute)pStyle.lAttribute[i0];
                writer_Attribute(fp, pAttribute);
            }
            for (int i0 = 0; i0 < pStyle.lPptRecord.Count; i0++)
            {
                dbPptRecord pPptRecord = (dbPptRecord)pStyle.lPptRecord[i0];
                // PptRecords are the last children of a style.
                writer_PptRecord(fp, pPptRecord);
            }
            fp.WriteLine("</Style>\n");
        }
        public static void writer_Undo(StreamWriter fp, dbUndo pUndo)
        {
            // Undo is a leaf reached only from writer_Top, and it is the only undo variant with an
            // access field.
            fp.WriteLine("<Undo ");
            fp.WriteLine(" row=\"" + pUndo.row.ToString() + "\"");
            fp.WriteLine(" column=\"" + pUndo.column.ToString() + "\"");
            fp.WriteLine(" access=\"" + pUndo.access.ToString() + "\"");
            fp.WriteLine(" value=\"" + pUndo.value + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Undo>\n");
        }
        public static void writer_Undo1(StreamWriter fp, dbUndo1 pUndo1)
        {
            // Undo1 to Undo4 are identical apart from the tag name.
            fp.WriteLine("<Undo1 ");
            fp.WriteLine(" row=\"" + pUndo1.row.ToString() + "\"");
            fp.WriteLine(" column=\"" + pUndo1.column.ToString() + "\"");
            fp.WriteLine(" value=\"" + pUndo1.value + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Undo1>\n");
        }
        public static void writer_Undo2(StreamWriter fp, dbUndo2 pUndo2)
        {
            fp.WriteLine("<Undo2 ");
            fp.WriteLine(" row=\"" + pUndo2.row.ToString() + "\"");
            fp.WriteLine(" column=\"" + pUndo2.column.ToString() + "\"");
            fp.WriteLine(" value=\"" + pUndo2.value + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Undo2>\n");
        }
        public static void writer_Undo3(StreamWriter fp, dbUndo3 pUndo3)
        {
            fp.WriteLine("<Undo3 ");
            fp.WriteLine(" row=\"" + pUndo3.row.ToString() + "\"");
            fp.WriteLine(" column=\"" + pUndo3.column.ToString() + "\"");
            fp.WriteLine(" value=\"" + pUndo3.value + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Undo3>\n");
        }
        public static void writer_Undo4(StreamWriter fp, dbUndo4 pUndo4)
        {
            fp.WriteLine("<Undo4 ");
            fp.WriteLine(" row=\"" + pUndo4.row.ToString() + "\"");
            fp.WriteLine(" column=\"" + pUndo4.column.ToString() + "\"");
            fp.WriteLine(" value=\"" + pUndo4.value + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Undo4>\n");
        }
        /// <summary>
        /// Document nests recursively through lDocument, and the same acyclic rule applies.
        /// </summary>
        public static void writer_Document(StreamWriter fp, dbDocument pDocument)
        {
            // Reached from writer_Documents and its own lDocument loop.
            fp.WriteLine("<Document ");
            fp.WriteLine(" name=\"" + pDocument.name + "\"");
            fp.WriteLine(" address=\"" + pDocument.address + "\"");
            fp.WriteLine(" picture=\"" + pDocument.picture + "\"");
            fp.WriteLine(" docAddress=\"" + pDocument.docAddress + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pDocument.lDocument.Count; i0++)
            {
                dbDocument pDocument1 = (dbDocument)pDocument.lDocument[i0];
                // Each nested document is written with all of its own nested documents before the
                // next index.
                writer_Document(fp, pDocument1);
            }
            fp.WriteLine("</Document>\n");
        }
        public static void writer_Documents(StreamWriter fp, dbDocuments pDocuments)
        {
            // Reached only from writer_Top. It has no attributes.
            fp.WriteLine("<Documents ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pDocuments.lDocument.Count; i0++)
            {
                dbDocument pDocument = (dbDocument)pDocuments.lDocument[i0];
                writer_Document(fp, pDocument);
            }
            fp.WriteLine("</Documents>\n");
        }
        /// <summary>
        /// Top is the root of the dump. Each of its lists is written in full, in the fixed order
        /// shown, and a list that is empty writes nothing. A null list throws
        /// NullReferenceException and leaves the file truncated partway through.
        /// </summary>
        public static void writer_Top(StreamWriter fp, dbTop pTop)
        {
            // Top has no attributes, so its open tag is followed directly by the ">" line.
            fp.WriteLine("<Top ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pTop.lPartLib.Count; i0++)
            {
                dbPartLib pPartLib = (dbPartLib)pTop.lPartLib[i0];
                // Part libraries come first, followed by libraries, tables, loose parts and packs.
                writer_PartLib(fp, pPartLib);
            }
            for (int i0 = 0; i0 < pTop.lLibrary.Count; i0++)
            {
                dbLibrary pLibrary = (dbLibrary)pTop.lLibrary[i0];
                writer_Library(fp, pLibrary);
            }
            for (int i0 = 0; i0 < pTop.lTable.Count; i0++)
            {
                dbTable pTable = (dbTable)pTop.lTable[i0];
                writer_Table(fp, pTable);
            }
            for (int i0 = 0; i0 < pTop.lPart.Count; i0++)
            {
                dbPart pPart = (dbPart)pTop.lPart[i0];
                writer_Part(fp, pPart);
            }
            for (int i0 = 0; i0 < pTop.lPack.Count; i0++)
            {
                dbPack pPack = (dbPack)pTop.lPack[i0];
                writer_Pack(fp, pPack);
            }
            for (int i0 = 0; i0 < pTop.lPadStack.Count; i0++)
            {
                dbPadStack pPadStack = (dbPadStack)pTop.lPadStack[i0];
                writer_PadStack(fp, pPadStack);
            }
            for (int i0 = 0; i0 < pTop.lView.Count; i0++)
            {
                dbView pView = (dbView)pTop.lView[i0];
                // Top-level views are written after pad stacks and before wire layers.
                writer_View(fp, pView);
            }
            for (int i0 = 0; i0 < pTop.lWireLayer.Count; i0++)
            {
                dbWireLayer pWireLayer = (dbWireLayer)pTop.lWireLayer[i0];
                writer_WireLayer(fp, pWireLayer);
            }
            for (int i0 = 0; i0 < pTop.lWire.Count; i0++)
            {
                dbWire pWire = (dbWire)pTop.lWire[i0];
                writer_Wire(fp, pWire);
            }
            for (int i0 = 0; i0 < pTop.lVia.Count; i0++)
            {
                dbVia pVia = (dbVia)pTop.lVia[i0];
                writer_Via(fp, pVia);
            }
            for (int i0 = 0; i0 < pTop.lList.Count; i0++)
            {
                dbList pList = (dbList)pTop.lList[i0];
                // Lists are the last design containers before the undo data.
                writer_List(fp, pList);
            }
            // The undo lists Undo and Undo1 to Undo4 each write only row, column and value, with
            // Undo adding access. They are written in this order, after all design data.
            for (int i0 = 0; i0 < pTop.lUndo.Count; i0++)
            {
                dbUndo pUndo = (dbUndo)pTop.lUndo[i0];
                writer_Undo(fp, pUndo);
            }
            for (int i0 = 0; i0 < pTop.lUndo1.Count; i0++)
            {
                dbUndo1 pUndo = (dbUndo1)pTop.lUndo1[i0];
                writer_Undo1(fp, pUndo);
            }
            for (int i0 = 0; i0 < pTop.lUndo2.Count; i0++)
            {
                dbUndo2 pUndo = (dbUndo2)pTop.lUndo2[i0];
                writer_Undo2(fp, pUndo);
            }
            for (int i0 = 0; i0 < pTop.lUndo3.Count; i0++)
            {
                dbUndo3 pUndo = (dbUndo3)pTop.lUndo3[i0];
                writer_Undo3(fp, pUndo);
            }
            for (int i0 = 0; i0 < pTop.lUndo4.Count; i0++)
            {
                dbUndo4 pUndo = (dbUndo4)pTop.lUndo4[i0];
                writer_Undo4(fp, pUndo);
            }
            for (int i0 = 0; i0 < pTop.lUndoObjs.Count; i0++)
            {
                dbUndoObjs pUndoObjs = (dbUndoObjs)pTop.lUndoObjs[i0];
                writer_UndoObjs(fp, pUndoObjs);
            }
            for (int i0 = 0; i0 < pTop.lMessage.Count; i0++)
            {
                dbMessage pMessage = (dbMessage)pTop.lMessage[i0];
                // Messages follow the undo data and are leaves with column, line, error and value.
                writer_Message(fp, pMessage);
            }
            for (int i0 = 0; i0 < pTop.lLayerTables.Count; i0++)
            {
                dbLayerTables pLayerTables = (dbLayerTables)pTop.lLayerTables[i0];
                writer_LayerTables(fp, pLayerTables);
            }
            for (int i0 = 0; i0 < pTop.lStyle.Count; i0++)
            {
                dbStyle pStyle = (dbStyle)pTop.lStyle[i0];
                writer_Style(fp, pStyle);
            }
            for (int i0 = 0; i0 < pTop.lPacks.Count; i0++)
            {
                dbPacks pPacks = (dbPacks)pTop.lPacks[i0];
                writer_Packs(fp, pPacks);
            }
            for (int i0 = 0; i0 < pTop.lThermalPads.Count; i0++)
            {
                dbThermalPads pThermalPads = (dbThermalPads)pTop.lThermalPads[i0];
                writer_ThermalPads(fp, pThermalPads);
            }
            for (int i0 = 0; i0 < pTop.lDrillTables.Count; i0++)
            {
                dbDrillTables pDrillTables = (dbDrillTables)pTop.lDrillTables[i0];
                writer_DrillTables(fp, pDrillTables);
            }
            for (int i0 = 0; i0 < pTop.lSettings.Count; i0++)
            {
                dbSettings pSettings = (dbSettings)pTop.lSettings[i0];
                writer_Settings(fp, pSettings);
            }
            for (int i0 = 0; i0 < pTop.lRectangle.Count; i0++)
            {
                dbRectangle pRectangle = (dbRectangle)pTop.lRectangle[i0];
                // Top-level shapes are written after all settings and are followed by layers,
                // documents and projects.
                writer_Rectangle(fp, pRectangle);
            }
            for (int i0 = 0; i0 < pTop.lPolygon.Count; i0++)
            {
                dbPolygon pPolygon = (dbPolygon)pTop.lPolygon[i0];
                writer_Polygon(fp, pPolygon);
            }
            for (int i0 = 0; i0 < pTop.lPath.Count; i0++)
            {
                dbPath pPath = (dbPath)pTop.lPath[i0];
                writer_Path(fp, pPath);
            }
            for (int i0 = 0; i0 < pTop.lArc.Count; i0++)
            {
                dbArc pArc = (dbArc)pTop.lArc[i0];
                writer_Arc(fp, pArc);
            }
            for (int i0 = 0; i0 < pTop.lLabel.Count; i0++)
            {
                dbLabel pLabel = (dbLabel)pTop.lLabel[i0];
                writer_Label(fp, pLabel);
            }
            for (int i0 = 0; i0 < pTop.lLayer.Count; i0++)
            {
                dbLayer pLayer = (dbLayer)pTop.lLayer[i0];
                writer_Layer(fp, pLayer);
            }
            for (int i0 = 0; i0 < pTop.lDocuments.Count; i0++)
            {
                dbDocuments pDocuments = (dbDocuments)pTop.lDocuments[i0];
                writer_Documents(fp, pDocuments);
            }
            for (int i0 = 0; i0 < pTop.lProjects.Count; i0++)
            {
                dbProjects pProjects = (dbProjects)pTop.lProjects[i0];
                // Projects are the last list, so the Top close tag follows the last Project
                // element.
                writer_Projects(fp, pProjects);
            }
            // In a complete dump this close tag is the final line. If an earlier writer throws, it
            // is absent, which marks the dump as incomplete.
            fp.WriteLine("</Top>\n");
        }
        public static void writer_Project(StreamWriter fp, dbProject pProject)
        {
            // Project is a leaf reached only from writer_Projects. All four fields are joined
            // directly.
            fp.WriteLine("<Project ");
            fp.WriteLine(" name=\"" + pProject.name + "\"");
            fp.WriteLine(" vendor=\"" + pProject.vendor + "\"");
            fp.WriteLine(" address=\"" + pProject.address + "\"");
            fp.WriteLine(" exported=\"" + pProject.exported + "\"");
            fp.WriteLine(">\n");
            fp.WriteLine("</Project>\n");
        }
        public static void writer_Projects(StreamWriter fp, dbProjects pProjects)
        {
            // Reached only from writer_Top. It has no attributes and only wraps Project entries.
            fp.WriteLine("<Projects ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pProjects.lProject.Count; i0++)
            {
                dbProject pProject = (dbProject)pProjects.lProject[i0];
                writer_Project(fp, pProject);
            }
            fp.WriteLine("</Projects>\n");
        }
        /// <summary>
        /// Each search path writes its name and path, then the files found under it. Board, symbol
        /// and pad search paths share this layout.
        /// </summary>
        public static void writer_BoardSearchPath(StreamWriter fp, dbBoardSearchPath pBoardSearchPath)
        {
            // name and path are joined directly, and the file list follows.
            fp.WriteLine("<BoardSearchPath ");
            fp.WriteLine(" name=\"" + pBoardSearchPath.name + "\"");
            fp.WriteLine(" path=\"" + pBoardSearchPath.path + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pBoardSearchPath.lFile.Count; i0++)
            {
                dbFile pFile = (dbFile)pBoardSearchPath.lFile[i0];
                writer_File(fp, pFile);
            }
            fp.WriteLine("</BoardSearchPath>\n");
        }
        public static void writer_BoardSearchPaths(StreamWriter fp, dbBoardSearchPaths pBoardSearchPaths)
        {
            // Wrapper with no attributes. Each entry writes its own file list.
            fp.WriteLine("<BoardSearchPaths ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pBoardSearchPaths.lBoardSearchPath.Count; i0++)
            {
                dbBoardSearchPath pBoardSearchPath = (dbBoardSearchPath)pBoardSearchPaths.lBoardSearchPath[i0];
                writer_BoardSearchPath(fp, pBoardSearchPath);
            }
            fp.WriteLine("</BoardSearchPaths>\n");
        }
        public static void writer_SymbolSearchPath(StreamWriter fp, dbSymbolSearchPath pSymbolSearchPath)
        {
            // Same layout as BoardSearchPath with only the tag changed.
            fp.WriteLine("<SymbolSearchPath ");
            fp.WriteLine(" name=\"" + pSymbolSearchPath.name + "\"");
            fp.WriteLine(" path=\"" + pSymbolSearchPath.path + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pSymbolSearchPath.lFile.Count; i0++)
            {
                dbFile pFile = (dbFile)pSymbolSearchPath.lFile[i0];
                writer_File(fp, pFile);
            }
            fp.WriteLine("</SymbolSearchPath>\n");
        }
        public static void writer_SymbolSearchPaths(StreamWriter fp, dbSymbolSearchPaths pSymbolSearchPaths)
        {
            // Wrapper with no attributes around SymbolSearchPath entries.
            fp.WriteLine("<SymbolSearchPaths ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pSymbolSearchPaths.lSymbolSearchPath.Count; i0++)
            {
                dbSymbolSearchPath pSymbolSearchPath = (dbSymbolSearchPath)pSymbolSearchPaths.lSymbolSearchPath[i0];
                writer_SymbolSearchPath(fp, pSymbolSearchPath);
            }
            fp.WriteLine("</SymbolSearchPaths>\n");
        }
        public static void writer_PadSearchPath(StreamWriter fp, dbPadSearchPath pPadSearchPath)
        {
            // Same layout as BoardSearchPath with only the tag changed.
            fp.WriteLine("<PadSearchPath ");
            fp.WriteLine(" name=\"" + pPadSearchPath.name + "\"");
            fp.WriteLine(" path=\"" + pPadSearchPath.path + "\"");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPadSearchPath.lFile.Count; i0++)
            {
                dbFile pFile = (dbFile)pPadSearchPath.lFile[i0];
                writer_File(fp, pFile);
            }
            fp.WriteLine("</PadSearchPath>\n");
        }
        public static void writer_PadSearchPaths(StreamWriter fp, dbPadSearchPaths pPadSearchPaths)
        {
            // Wrapper with no attributes around PadSearchPath entries.
            fp.WriteLine("<PadSearchPaths ");
            fp.WriteLine(">\n");
            for (int i0 = 0; i0 < pPadSearchPaths.lPadSearchPath.Count; i0++)
            {
                dbPadSearchPath pPadSearchPath = (dbPadSearchPath)pPadSearchPaths.lPadSearchPath[i0];
                writer_PadSearchPath(fp, pPadSearchPath);
            }
            fp.WriteLine("</PadSearchPaths>\n");
        }
    }
}
