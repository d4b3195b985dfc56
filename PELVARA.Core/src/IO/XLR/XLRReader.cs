/*
 * Parses an XLR library text stream into the in-memory Library model by pulling typed records,
 * strings, numbers and key/value pairs from one shared scanner returned by Scanner().
 * Read(Library) is the top-level loop: it switches on each record type, registers layers, text
 * styles and components, and hands pad stacks, patterns, symbols and super components found by
 * name in ActiveLibrary to their ReadFrom. Model constructors and ReadFrom calls are given this
 * reader, and each typed Read overload fills one model, either from key/value pairs up to the end
 * of the current line or from nested typed records up to a matching End marker. Every overload
 * advances the same scanner, so each must consume exactly its own tokens or the next record type
 * will be misread. Names written in the file (layers, text styles, pad stacks, patterns, symbols,
 * components) are resolved through ActiveLibrary at the moment their line is parsed.
 */
namespace PELVARA.Core.IO.XLR
{
    using System;
    using System.Globalization;
    using PELVARA.Core.IO.Scanner;
    using PELVARA.Core.Models;
    using PELVARA.Core.Models.Enums;
    using PELVARA.Core.Models.Shapes;

    /// <summary>
    /// Reader strategy for the XLR format; it declares no fields of its own, so all read position
    /// lives in the scanner and all lookups go through ActiveLibrary, and one instance reads one
    /// stream from start to end.
    /// </summary>
    public class XLRReader : ReaderStrategyBase
    {
        /// <summary>
        /// Passes the scanner and library straight to ReaderStrategyBase; nothing else is set up
        /// here.
        /// </summary>
        public XLRReader(IScanner scanner, Library lib)
            : base(scanner, lib)
        {
        }

        /// <summary>
        /// Reads one record type per pass until the scanner reports end of file, an EndOfFile
        /// record arrives, or an AttachedFiles or AttachedFile record is met. Text styles and
        /// components are added to the lib argument, while name lookups and super components use
        /// ActiveLibrary, so both refer to the library the caller expects to fill.
        /// </summary>
        public override void Read(Library lib)
        {
            while (!Scanner().EndOfFile())
            {
                // Each branch must read exactly the arguments of its record, because the next pass
                // starts by asking the scanner for the following record type.
                switch (Scanner().NextType())
                {
                    case XLRType.EndOfFile:
                        {
                            return;
                        }

                    case XLRType.Layer:
                        {
                            // The layer number follows the Layer keyword; ReadLayer then consumes
                            // the four typed lines that describe that layer.
                            var layerVal = Scanner().NextInt(':');
                            this.ReadLayer(layerVal);
                            break;
                        }

                    case XLRType.TextStyle:
                        {
                            // The new TextStyle is handed this reader for its own fields and is
                            // then added to lib rather than to ActiveLibrary.
                            lib.AddTextStyle(new TextStyle(this));
                            break;
                        }

                    // These section headers carry only a count; the value is read and dropped, and
                    // the entries of each section are handled one by one as their own record types
                    // in later passes.
                    case XLRType.LayerData:
                    case XLRType.TextStyles:
                    case XLRType.PadStacks:
                    case XLRType.Patterns:
                    case XLRType.ThreeDModels:
                    case XLRType.Symbols:
                    case XLRType.Components:
                    case XLRType.SuperComponents:
                        {
                            Scanner().NextInt(':');
                            break;
                        }

                    case XLRType.PadStack:
                        {
                            // The pad stack is looked up by its quoted name and the reader fills
                            // whatever FindPadStack returns; no new PadStack is constructed here.
                            var padStackName = Scanner().NextDelimitedString();
                            ActiveLibrary.FindPadStack(padStackName).ReadFrom(this);
                            break;
                        }

                    case XLRType.Pattern:
                        {
                            // Same lookup-then-fill step as for pad stacks, applied to the pattern
                            // named on this line.
                            var patternName = Scanner().NextDelimitedString();
                            ActiveLibrary.FindPattern(patternName).ReadFrom(this);
                            break;
                        }

                    case XLRType.Symbol:
                        {
                            // Same lookup-then-fill step again, for the symbol named on this line.
                            var symbolName = Scanner().NextDelimitedString();
                            ActiveLibrary.FindSymbol(symbolName).ReadFrom(this);
                            break;
                        }

                    case XLRType.Component:
                        {
                            // Each Component record yields two entries: the Component itself,
                            // added to lib, and a SuperComponent built around it, added to
                            // ActiveLibrary.
                            var comp = new Component(this);
                            lib.AddComponent(comp);
                            ActiveLibrary.AddSuperComponent(new SuperComponent(comp));
                            break;
                        }

                    case XLRType.SuperComponent:
                        {
                            // A SuperComponent record must be followed directly by a Name record;
                            // any other type aborts the whole read with an exception. The name
                            // then selects the super component that is filled in place.
                            if (Scanner().NextType() != XLRType.Name)
                            {
                                throw new System.Exception("Bad super component");
                            }

                            var name = this.Scanner().NextDelimitedString();
                            var superComp = ActiveLibrary.FindSuperComponent(name);
                            superComp.ReadFrom(this);

                            break;
                        }

                    // Unhandled types are ignored
                    case XLRType.RelatedFiles:
                        // At top level RelatedFiles is passed over without reading its count,
                        // whereas an AttachedFiles or AttachedFile record ends the whole library
                        // read and leaves the rest of the stream unread.
                        break;
                    case XLRType.AttachedFiles:
                    case XLRType.AttachedFile:
                        return;

                    // These types are read inside ReadLayer or the pattern, symbol and component
                    // readers; met here at top level they fall through with none of their
                    // arguments read.
                    case XLRType.Comment:
                    case XLRType.Name:
                    case XLRType.LayerType:
                    case XLRType.BoardLayerType:
                    case XLRType.LayerOrder:
                    case XLRType.PinsRenamed:
                    case XLRType.TemplateData:
                    case XLRType.DeletedPad:
                    case XLRType.PolygonKeepout:
                    case XLRType.PolygonKeepoutVia:
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one PadShape line: the quoted shape name first, converted by PadShapeHelper, then
        /// key/value pairs until end of line. Keys that map to a property not listed here are read
        /// and ignored, since the switch has no default.
        /// </summary>
        public override void Read(PadShapeInstance padShape)
        {
            // Read shape. You should next be in the PadShape XLR section
            var shape = Scanner().NextDelimitedString();
            padShape.PadShape = PadShapeHelper.FromString(shape);
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (PadShapeInstance.ConvertProperty(next.Key))
                {
                    case PadShapeInstanceProperty.Width:
                        // Sizes and offsets parse with the invariant culture, so "0.5" is one half
                        // on any machine locale; text that is not a number throws FormatException.
                        padShape.Width = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadShapeInstanceProperty.Height:
                        padShape.Height = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadShapeInstanceProperty.SpokeWidth:
                        padShape.SpokeWidth = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadShapeInstanceProperty.OffsetX:
                        padShape.OffsetX = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadShapeInstanceProperty.OffsetY:
                        padShape.OffsetY = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;

                    // Pad type and layer type are kept as the raw strings from the file.
                    case PadShapeInstanceProperty.PadType:
                        padShape.PadType = next.Value;
                        break;
                    case PadShapeInstanceProperty.LayerType:
                        padShape.LayerType = next.Value;
                        break;

                    case PadShapeInstanceProperty.Layer:
                        // The layer is resolved now, against the layers ActiveLibrary holds at
                        // this point in the read.
                        padShape.LayerRef = ActiveLibrary.FindLayer(next.Value);
                        break;
                    case PadShapeInstanceProperty.Point:
                        // Points here are split on a space, unlike the comma passed to
                        // StringToPoint elsewhere in this reader; each Point pair appends one
                        // vertex in the order met.
                        padShape.Points.Add(this.StringToPoint(next.Value, ' '));
                        break;
                }
            }
        }

        /// <summary>
        /// Reads in two phases: first the attribute pairs on the PadStack line itself, then typed
        /// child lines until EndPadStack. HoleHeight, HoleOffsetX, HoleOffsetY, Surface, Plated,
        /// IsVia and the two range bounds are stored as raw strings, while the hole diameter and
        /// width, lead size and rotation are parsed as numbers.
        /// </summary>
        public override void Read(PadStack padStack)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (PadStack.ConvertProperty(next.Key))
                {
                    case PadStackProperty.HoleDiameter:
                        // Invariant culture keeps the decimal point fixed, so "1.2" reads as one
                        // point two regardless of the machine locale.
                        padStack.HoleDiameter = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadStackProperty.HoleWidth:
                        padStack.HoleWidth = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadStackProperty.HoleHeight:
                        padStack.HoleHeight = next.Value;
                        break;
                    case PadStackProperty.HoleOffsetX:
                        padStack.HoleOffsetX = next.Value;
                        break;
                    case PadStackProperty.HoleOffsetY:
                        padStack.HoleOffsetY = next.Value;
                        break;
                    case PadStackProperty.Surface:
                        padStack.Surface = next.Value;
                        break;
                    case PadStackProperty.Plated:
                        padStack.Plated = next.Value;
                        break;
                    case PadStackProperty.NoPaste:
                        // Convert.ToBoolean accepts "True" or "False" in any letter case; any
                        // other text throws FormatException and ends the read.
                        padStack.NoPaste = Convert.ToBoolean(next.Value);
                        break;
                    case PadStackProperty.NoMask:
                        padStack.NoMask = Convert.ToBoolean(next.Value);
                        break;
                    case PadStackProperty.IsVia:
                        padStack.IsVia = next.Value;
                        break;
                    case PadStackProperty.Complex:
                        padStack.Complex = Convert.ToBoolean(next.Value);
                        break;
                    case PadStackProperty.LeadSize:
                        // LeadSize is parsed as a double, while the other numeric pad-stack fields
                        // are floats.
                        padStack.LeadSize = double.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadStackProperty.Rotation:
                        padStack.Rotation = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadStackProperty.StartRange:
                        padStack.StartRange = next.Value;
                        break;
                    case PadStackProperty.EndRange:
                        padStack.EndRange = next.Value;
                        break;
                }
            }

            // The second phase starts on the line after the pairs; it loops on record types until
            // EndPadStack and passes over any type it does not list.
            var type = Scanner().NextType();
            while (type != XLRType.EndPadStack)
            {
                switch (type)
                {
                    case XLRType.Shapes:
                        // The Shapes count is stored as NumShapes, while PadShapes grows by one
                        // per PadShape record actually read, so the two numbers come from
                        // different places in the file.
                        padStack.NumShapes = Scanner().NextInt(':');
                        break;
                    case XLRType.PadShape:
                        // The PadShapeInstance constructor is handed this reader, and the shape's
                        // own line supplies its fields.
                        padStack.PadShapes.Add(new PadShapeInstance(this));
                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// Reads typed child records until EndPattern; points come from NextPoint and single values
        /// from NextString(true). Types not listed, such as comments, are passed over.
        /// </summary>
        public override void Read(Pattern pattern)
        {
            var type = Scanner().NextType();
            while (type != XLRType.EndPattern)
            {
                switch (type)
                {
                    case XLRType.OriginPoint:
                        pattern.OriginPoint = Scanner().NextPoint();
                        break;
                    case XLRType.PickPoint:
                        pattern.PickPoint = Scanner().NextPoint();
                        break;
                    case XLRType.GluePoint:
                        pattern.GluePoint = Scanner().NextPoint();
                        break;
                    case XLRType.ModelName:
                        // NextString(true) is used for single values, the same call used for layer
                        // properties and component counts.
                        pattern.ModelName = Scanner().NextString(true);
                        break;
                    case XLRType.PinsRenamed:
                        // The flag text must read True or False in any case, or Convert.ToBoolean
                        // throws.
                        pattern.PinsRenamed = Convert.ToBoolean(Scanner().NextString(true));
                        break;

                    case XLRType.Data:
                        // A Data record holds a count that is read and dropped; ReadData then
                        // collects pads, shapes and text until EndData regardless of that count.
                        Scanner().NextInt(':');
                        this.ReadData(pattern);
                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// The style name comes first on the line, then font pairs. Trim removes every leading and
        /// trailing double quote, so a face written with quotes is stored without them; the numeric
        /// sizes use the invariant culture.
        /// </summary>
        public override void Read(TextStyle textStyle)
        {
            textStyle.Name = Scanner().NextDelimitedString();
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (TextStyle.ConvertProperty(next.Key))
                {
                    case TextStyleProperty.FontCharWidth:
                        // A value such as "1.25" converts to 1.25; text that is not a number
                        // throws FormatException.
                        textStyle.FontCharWidth = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case TextStyleProperty.FontFace:
                        textStyle.FontFace = next.Value.Trim('"');
                        break;
                    case TextStyleProperty.FontFamily:
                        textStyle.FontFamily = next.Value.Trim('"');
                        break;
                    case TextStyleProperty.FontHeight:
                        textStyle.FontHeight = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case TextStyleProperty.FontWidth:
                        textStyle.FontWidth = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one pad from the pairs on its line. Integers use Convert.ToInt32, so a value like
        /// "3.0" for Number throws FormatException, while Rotate accepts a decimal.
        /// </summary>
        public override void Read(Pad pad)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                // ConvertProperty maps the key to a PadProperty; any property not listed below is
                // read and ignored.
                var property = Pad.ConvertProperty(next.Key);

                switch (property)
                {
                    case PadProperty.Number:
                        pad.Number = Convert.ToInt32(next.Value);
                        break;
                    case PadProperty.PinName:
                        pad.PinName = next.Value.Trim('"');
                        // Setting a pin name also sets PinLayer to the layer named PIN_NUMBER, so
                        // a pad without a PinName pair keeps whatever PinLayer it had.
                        pad.PinLayer = ActiveLibrary.FindLayer("PIN_NUMBER");
                        break;
                    case PadProperty.PadStyle:
                        // PadStyle and OriginalPadStyle are looked up by name among the pad stacks
                        // ActiveLibrary holds at this point.
                        pad.PadStyle = ActiveLibrary.FindPadStack(next.Value);
                        break;
                    case PadProperty.OriginalPadStyle:
                        pad.OriginalPadStyle = ActiveLibrary.FindPadStack(next.Value);
                        break;
                    case PadProperty.Mechanical:
                        pad.Mechanical = Convert.ToBoolean(next.Value);
                        break;
                    case PadProperty.Origin:
                        // The Origin value is split on a comma by StringToPoint.
                        pad.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case PadProperty.OriginalPinNumber:
                        pad.OriginalPinNumber = Convert.ToInt32(next.Value);
                        break;
                    case PadProperty.Rotate:
                        pad.Rotate = Convert.ToSingle(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PadProperty.IsFlipped:
                        pad.IsFlipped = Convert.ToBoolean(next.Value);
                        break;

                    case PadProperty.StartAngle:
                        // StartAngle uses TryParse: a value such as "45.5" or an empty string
                        // leaves StartAngle unchanged instead of throwing, unlike every other
                        // numeric pad field in this method.
                        if (int.TryParse(next.Value, out int startAngle))
                        {
                            pad.StartAngle = startAngle;
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// Reads one arc from the pairs on its line; radius and both angles are doubles and width
        /// is a float, all parsed with the invariant culture.
        /// </summary>
        public override void Read(Arc arc)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (Arc.ConvertProperty(next.Key))
                {
                    case ArcProperty.Layer:
                        // Layer is resolved by name at once, like every other Layer pair in this
                        // reader.
                        arc.LayerRef = ActiveLibrary.FindLayer(next.Value);
                        break;
                    case ArcProperty.Origin:
                        arc.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case ArcProperty.Radius:
                        arc.Radius = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case ArcProperty.SweepAngle:
                        arc.SweepAngle = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case ArcProperty.Width:
                        arc.Width = Convert.ToSingle(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case ArcProperty.StartAngle:
                        arc.StartAngle = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one text item; Rotate is an integer here, so a value like "90.0" throws
        /// FormatException, while the text content has its surrounding quotes trimmed.
        /// </summary>
        public override void Read(Text text)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (Text.ConvertProperty(next.Key))
                {
                    case TextProperty.Layer:
                        text.LayerRef = ActiveLibrary.FindLayer(next.Value);
                        break;
                    case TextProperty.Origin:
                        text.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case TextProperty.Text:
                        text.TextString = next.Value.Trim('"');
                        break;
                    case TextProperty.IsVisible:
                        text.IsVisible = Convert.ToBoolean(next.Value);
                        break;
                    case TextProperty.Justify:
                        // AlignmentHelper turns the Justify string into an alignment value.
                        text.Alignment = AlignmentHelper.FromString(next.Value);
                        break;
                    case TextProperty.TextStyle:
                        // The text style is resolved by name now; a Text without this pair keeps
                        // the default style it was constructed with in ReadData.
                        text.TextStyleRef = ActiveLibrary.FindTextStyle(next.Value);
                        break;
                    case TextProperty.IsFlipped:
                        text.IsFlipped = Convert.ToBoolean(next.Value);
                        break;
                    case TextProperty.Rotate:
                        text.Rotate = Convert.ToInt32(next.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// A line segment takes its Origin and EndPoint, both split on a comma, and a width parsed
        /// with the invariant culture; pairs that are absent leave those properties untouched.
        /// </summary>
        public override void Read(Line line)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (Line.ConvertProperty(next.Key))
                {
                    case LineProperty.Layer:
                        line.LayerRef = ActiveLibrary.FindLayer(next.Value);
                        break;
                    case LineProperty.Origin:
                        line.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case LineProperty.EndPoint:
                        line.EndPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case LineProperty.Width:
                        line.Width = Convert.ToSingle(next.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one polygon of any PolygonType; vertices are appended in the order their pairs
        /// appear on the line.
        /// </summary>
        public override void Read(Polygon polygon)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                var property = Polygon.ConvertProperty(next.Key);
                switch (property)
                {
                    case PolygonProperty.Layer:
                        polygon.LayerRef = ActiveLibrary.FindLayer(next.Value);
                        break;
                    case PolygonProperty.Origin:
                        polygon.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case PolygonProperty.Width:
                        polygon.Width = Convert.ToSingle(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case PolygonProperty.Property:
                        // Property is kept as the raw value string.
                        polygon.Property = next.Value;
                        break;
                    case PolygonProperty.Point:
                        // For a point pair both the key and the value are numbers, the key giving
                        // X and the value Y; with key 1.5 and value -2 the vertex added is (1.5,
                        // -2).
                        var x = Convert.ToDouble(next.Key, CultureInfo.InvariantCulture);
                        var y = Convert.ToDouble(next.Value, CultureInfo.InvariantCulture);
                        polygon.Points.Add(new Point { X = x, Y = y });
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one attribute item, used for pattern, symbol, component and alternate-logic
        /// attributes alike. Both the TextStyle and the TextStyleRef key lead to the same
        /// text-style lookup.
        /// </summary>
        public override void Read(AttributeItem attribute)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (AttributeItem.ConvertProperty(next.Key))
                {
                    case AttributeProperty.Layer:
                        attribute.LayerRef = ActiveLibrary.FindLayer(next.Value);
                        break;
                    case AttributeProperty.Origin:
                        attribute.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case AttributeProperty.Attr:
                        // StringToPair splits the Attr value into the attribute pair.
                        attribute.AttributePair = this.StringToPair(next.Value);
                        break;
                    case AttributeProperty.Justify:
                        attribute.Alignment = AlignmentHelper.FromString(next.Value);
                        break;
                    case AttributeProperty.IsVisible:
                        attribute.IsVisible = Convert.ToBoolean(next.Value);
                        break;
                    case AttributeProperty.IsFlipped:
                        attribute.IsFlipped = Convert.ToBoolean(next.Value);
                        break;
                    case AttributeProperty.Rotate:
                        // Rotate and Width are floats here, parsed with the invariant culture.
                        attribute.Rotate = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case AttributeProperty.Width:
                        attribute.Width = float.Parse(next.Value, CultureInfo.InvariantCulture);
                        break;
                    case AttributeProperty.Number:
                        attribute.Number = Convert.ToInt32(next.Value);
                        break;
                    case AttributeProperty.TextStyle:
                    case AttributeProperty.TextStyleRef:
                        attribute.TextStyleRef = ActiveLibrary.FindTextStyle(next.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one wizard entry. VarName and VarData lose their surrounding quotes here, whereas
        /// TemplateData keeps its values as written.
        /// </summary>
        public override void Read(Wizard wizard)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (Wizard.ConvertProperty(next.Key))
                {
                    case WizardProperty.Origin:
                        wizard.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case WizardProperty.Number:
                        // Number must be a whole number; other text throws FormatException.
                        wizard.Number = Convert.ToInt32(next.Value);
                        break;
                    case WizardProperty.VarName:
                        wizard.VarName = next.Value.Trim('"');
                        break;
                    case WizardProperty.VarData:
                        wizard.VarData = next.Value.Trim('"');
                        break;
                }
            }
        }

        /// <summary>
        /// Reads typed child records until EndSymbol. OriginalName and Edited skip the rest of
        /// their line with NextLine, so any further text on those lines is discarded.
        /// </summary>
        public override void Read(Symbol symbol)
        {
            var type = Scanner().NextType();
            while (type != XLRType.EndSymbol)
            {
                switch (type)
                {
                    case XLRType.OriginPoint:
                        symbol.OriginPoint = Scanner().NextPoint();
                        break;
                    case XLRType.OriginalName:
                        symbol.OriginalName = Scanner().NextDelimitedString();
                        Scanner().NextLine();
                        break;
                    case XLRType.Edited:
                        Scanner().NextLine();
                        break;
                    case XLRType.Data:
                        Scanner().NextInt(':');
                        // The Data count is read and dropped before ReadData collects the symbol's
                        // lines, pins, polygons, arcs and text.
                        this.ReadData(symbol);
                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// Reads the pin's pairs, then requires the next two records to be PinDesignator and
        /// PinName in that order; any other type, or the two swapped, throws. Both labels are
        /// constructed with ActiveLibrary.DefaultTextStyle and this reader.
        /// </summary>
        public override void Read(Pin pin)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                var property = Pin.ConvertProperty(next.Key);

                switch (property)
                {
                    case PinProperty.PinNumber:
                        // PinNumber, PinLength, Rotate and Width are integers here, unlike the
                        // float widths of shapes, so a value like "0.5" throws FormatException.
                        pin.PinNumber = Convert.ToInt32(next.Value);
                        break;
                    case PinProperty.Origin:
                        pin.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case PinProperty.PinLength:
                        pin.PinLength = Convert.ToInt32(next.Value);
                        break;
                    case PinProperty.Rotate:
                        pin.Rotate = Convert.ToInt32(next.Value);
                        break;
                    case PinProperty.Width:
                        pin.Width = Convert.ToInt32(next.Value);
                        break;
                    case PinProperty.IsVisible:
                        pin.IsVisible = Convert.ToBoolean(next.Value);
                        break;
                    case PinProperty.IsFlipped:
                        pin.IsFlipped = Convert.ToBoolean(next.Value);
                        break;
                    case PinProperty.PinText:
                        // PinText keeps its quotes, unlike ComponentPin.PinText which trims them.
                        pin.PinText = next.Value;
                        break;
                }
            }

            if (Scanner().NextType() != XLRType.PinDesignator)
            {
                throw new System.Exception("Invalid Pin Specification");
            }

            pin.Designator = new PinDesignator(ActiveLibrary.DefaultTextStyle, this);
            if (Scanner().NextType() != XLRType.PinName)
            {
                throw new System.Exception("Invalid Pin Specification");
            }

            pin.Name = new PinName(ActiveLibrary.DefaultTextStyle, this);
        }

        public override void Read(PinName pinName)
        {
            // Fixed order: the quoted name, then a point, then optional pairs until end of line.
            // PinDesignator below uses the same layout.
            pinName.Name = Scanner().NextDelimitedString();
            pinName.OriginPoint = Scanner().NextPoint();

            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (PinName.ConvertProperty(next.Key))
                {
                    case PinNameProperty.TextStyleRef:
                        // The style named here replaces the default passed to the PinName
                        // constructor.
                        pinName.TextStyleRef = ActiveLibrary.FindTextStyle(next.Value);
                        break;
                    case PinNameProperty.Justify:
                        pinName.Alignment = AlignmentHelper.FromString(next.Value);
                        break;
                    case PinNameProperty.IsVisible:
                        pinName.IsVisible = Convert.ToBoolean(next.Value);
                        break;
                    case PinNameProperty.Rotate:
                        pinName.Rotate = Convert.ToInt32(next.Value);
                        break;
                    case PinNameProperty.IsFlipped:
                        pinName.IsFlipped = Convert.ToBoolean(next.Value);
                        break;
                }
            }
        }

        public override void Read(PinDesignator pinDesignator)
        {
            // Same layout as PinName: name, then point, then optional pairs.
            pinDesignator.Name = Scanner().NextDelimitedString();
            pinDesignator.OriginPoint = Scanner().NextPoint();

            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (PinDesignator.ConvertProperty(next.Key))
                {
                    case PinDesignatorProperty.TextStyleRef:
                        pinDesignator.TextStyleRef = ActiveLibrary.FindTextStyle(next.Value);
                        break;
                    case PinDesignatorProperty.Justify:
                        pinDesignator.Alignment = AlignmentHelper.FromString(next.Value);
                        break;
                    case PinDesignatorProperty.IsVisible:
                        pinDesignator.IsVisible = Convert.ToBoolean(next.Value);
                        break;
                    case PinDesignatorProperty.Rotate:
                        pinDesignator.Rotate = Convert.ToInt32(next.Value);
                        break;
                    case PinDesignatorProperty.IsFlipped:
                        pinDesignator.IsFlipped = Convert.ToBoolean(next.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads typed records until EndSuperComponent. A Name record overwrites the name already
        /// set, OriginalComponent is resolved at once to a component object, and each
        /// ReferencedComponent is kept only as its name string.
        /// </summary>
        public override void Read(SuperComponent superComponent)
        {
            var type = Scanner().NextType();
            while (type != XLRType.EndSuperComponent)
            {
                switch (type)
                {
                    case XLRType.Name:
                        superComponent.Name = Scanner().NextDelimitedString();
                        break;
                    case XLRType.OriginalComponent:
                        var originalName = Scanner().NextDelimitedString();
                        // The original component is looked up by name among the components
                        // ActiveLibrary holds when this line is read.
                        superComponent.OriginalComponent = ActiveLibrary.FindComponent(originalName);
                        break;
                    case XLRType.ReferencedComponent:
                        var referencedName = Scanner().NextDelimitedString();
                        superComponent.ReferencedComponents.Add(referencedName);
                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// Reads the name from the rest of the header line, then typed child records. Quotes are
        /// trimmed only when the name both starts and ends with one, so a quoted name loses them
        /// while a name with only a leading quote keeps it; Trim removes every outer quote, and a
        /// lone quote character counts as both, giving an empty name.
        /// </summary>
        public override void Read(Component component)
        {
            var compName = Scanner().RestOfLine();

            // Trim off quotes, if present
            if (compName.StartsWith("\"") && compName.EndsWith("\""))
            {
                compName = compName.Trim('"');
            }

            component.Name = compName;
            var type = Scanner().NextType();
            // The loop stops at EndComponent or at EndOfFile; types not listed below are passed
            // over.
            while ((type != XLRType.EndComponent) && (type != XLRType.EndOfFile))
            {
                switch (type)
                {
                    case XLRType.PatternName:
                        var patternName = Scanner().NextDelimitedString();
                        // An empty pattern name leaves ReferencedPattern unset instead of looking
                        // it up; alternate patterns are looked up even when their name is empty.
                        if (!string.IsNullOrEmpty(patternName))
                        {
                            component.ReferencedPattern = ActiveLibrary.FindPattern(patternName);
                        }

                        break;
                    case XLRType.AlternatePattern:
                        var altPatternName = Scanner().NextDelimitedString();
                        component.AlternatePatterns.Add(ActiveLibrary.FindPattern(altPatternName));
                        break;
                    case XLRType.OriginalName:
                        component.OriginalName = Scanner().NextDelimitedString();
                        // NextLine drops any text left on the OriginalName line.
                        Scanner().NextLine();
                        break;
                    case XLRType.SourceLibrary:
                        component.SourceLibrary = Scanner().NextDelimitedString();
                        break;
                    case XLRType.RefDesPrefix:
                        component.RefDesPrefix = Scanner().NextDelimitedString();
                        break;
                    case XLRType.NumberOfPins:
                        // Counts are read as strings and converted with Convert.ToInt32;
                        // non-numeric text throws FormatException.
                        component.NumberOfPins = Convert.ToInt32(Scanner().NextString(true));
                        break;
                    case XLRType.NumberOfParts:
                        component.NumberOfParts = Convert.ToInt32(Scanner().NextString(true));
                        break;
                    case XLRType.Composition:
                        component.Composition = Scanner().NextString(true);
                        break;
                    case XLRType.AltIEEE:
                        component.AltIEEE = Convert.ToBoolean(Scanner().NextString(true));
                        break;
                    case XLRType.AltDeMorgan:
                        component.AltDeMorgan = Convert.ToBoolean(Scanner().NextString(true));
                        break;
                    case XLRType.PatternPins:
                        component.PatternPins = Convert.ToInt32(Scanner().NextString(true));
                        break;
                    case XLRType.Revision:
                        var rev = Scanner().NextString(true);
                        // Revision records carry a keyword then a value: LEVEL or NOTE, in any
                        // letter case, selects the field and reads one more string. Any other
                        // keyword consumes only the keyword, leaving its value for the next
                        // NextType call.
                        if (rev.ToUpper() == "LEVEL")
                        {
                            component.RevisionLevel = Scanner().NextString(true);
                        }
                        else if (rev.ToUpper() == "NOTE")
                        {
                            component.RevisionNote = Scanner().NextString(true);
                        }

                        break;
                    case XLRType.NumberOfComponentPins:
                        // NumberOfComponentPins is taken from the header, while ComponentPins
                        // grows by one per ComponentPin record read.
                        component.NumberOfComponentPins = Scanner().NextInt(':');
                        break;
                    case XLRType.CompData:
                        // CompData, AttachedSymbols and PinMap headers carry counts that are read
                        // and dropped; their entries arrive as separate records.
                        Scanner().NextInt(':');
                        break;
                    case XLRType.AttachedSymbols:
                        Scanner().NextInt(':');
                        break;
                    case XLRType.PinMap:
                        Scanner().NextInt(':');
                        break;
                    case XLRType.ComponentPin:
                        // Each ComponentPin, Attribute, Wizard, TemplateData, AttachedSymbol and
                        // PadNum record builds one new object handed this reader and appends it to
                        // the matching list.
                        component.ComponentPins.Add(new ComponentPin(this));
                        break;
                    case XLRType.Attribute:
                        component.AttributeItems.Add(new AttributeItem(ActiveLibrary.DefaultTextStyle, this));
                        break;
                    case XLRType.Wizard:
                        component.Wizards.Add(new Wizard(this));
                        break;
                    case XLRType.TemplateData:
                        component.TemplateDataList.Add(new TemplateData(this));
                        break;
                    case XLRType.AttachedSymbol:
                        component.AttachedSymbols.Add(new AttachedSymbol(this));
                        break;
                    case XLRType.PadNum:
                        component.PadNums.Add(new PadNum(this));
                        break;
                    case XLRType.AlternateLogic:
                        // AlternateLogic fills the component's existing AlternateComponentLogic
                        // object in place rather than adding a new one.
                        component.AlternateComponentLogic.ReadFrom(this);
                        break;
                    case XLRType.RelatedFiles:
                        // One RelatedFile line is read per counted file.
                        var relatedFiles = Scanner().NextInt(':');
                        // With a count of 2, two RelatedFile objects are built in turn; a count of
                        // 0 or less builds none.
                        for (var i = 0; i < relatedFiles; i++)
                        {
                            component.RelatedFiles.Add(new RelatedFile(this));
                        }

                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// Reads only the Alt-prefixed record types until EndAlternateLogic, appending to the
        /// alternate component's own lists; any other type inside the block is passed over.
        /// </summary>
        public override void Read(AlternateComponent alternateComponent)
        {
            var type = Scanner().NextType();
            while (type != XLRType.EndAlternateLogic)
            {
                switch (type)
                {
                    case XLRType.AltComponentPin:
                        alternateComponent.ComponentPins.Add(new ComponentPin(this));
                        break;

                    case XLRType.AltAttribute:
                        alternateComponent.AttributeItems.Add(new AttributeItem(ActiveLibrary.DefaultTextStyle, this));
                        break;

                    case XLRType.AltWizard:
                        alternateComponent.Wizards.Add(new Wizard(this));
                        break;

                    case XLRType.AltTemplateData:
                        alternateComponent.TemplateDataList.Add(new TemplateData(this));
                        break;

                    case XLRType.AltAttachedSymbol:
                        alternateComponent.AttachedSymbols.Add(new AttachedSymbol(this));
                        break;
                }

                type = Scanner().NextType();
            }
        }

        public override void Read(ComponentPin componentPin)
        {
            // The pin number comes first via NextString(false) and is kept as a string, so no
            // integer parse is applied to it; the delimited pin name follows, then pairs.
            componentPin.Number = Scanner().NextString(false);
            componentPin.Name = Scanner().NextDelimitedString();

            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (ComponentPin.ConvertProperty(next.Key))
                {
                    case ComponentPinProperty.PartNumber:
                        // PartNumber, SymbolPinNumber, GateEq, PinEq and Group must be whole
                        // numbers or Convert.ToInt32 throws.
                        componentPin.PartNumber = Convert.ToInt32(next.Value);
                        break;

                    case ComponentPinProperty.SymbolPinNumber:
                        componentPin.SymbolPinNumber = Convert.ToInt32(next.Value);
                        break;

                    case ComponentPinProperty.GateEq:
                        componentPin.GateEq = Convert.ToInt32(next.Value);
                        break;

                    case ComponentPinProperty.PinEq:
                        componentPin.PinEq = Convert.ToInt32(next.Value);
                        break;

                    case ComponentPinProperty.PinType:
                        // PinType, Side, graphics, SignalName and Attributes are kept as raw
                        // strings, quotes included.
                        componentPin.PinType = next.Value;
                        break;

                    case ComponentPinProperty.Side:
                        componentPin.Side = next.Value;
                        break;

                    case ComponentPinProperty.Group:
                        componentPin.Group = Convert.ToInt32(next.Value);
                        break;

                    case ComponentPinProperty.InnerGraphic:
                        componentPin.InnerGraphic = next.Value;
                        break;

                    case ComponentPinProperty.OuterGraphic:
                        componentPin.OuterGraphic = next.Value;
                        break;

                    case ComponentPinProperty.SignalName:
                        componentPin.SignalName = next.Value;
                        break;

                    case ComponentPinProperty.PinText:
                        componentPin.PinText = next.Value.Trim('"');
                        break;

                    case ComponentPinProperty.Shared:
                        componentPin.Shared = Convert.ToBoolean(next.Value);
                        break;

                    case ComponentPinProperty.Attributes:
                        componentPin.Attributes = next.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// The symbol name is collected while pairs are read and resolved only after the line ends,
        /// so pair order does not matter. If several SymbolName pairs appear the last one wins, and
        /// a missing or empty one throws.
        /// </summary>
        public override void Read(AttachedSymbol attachedSymbol)
        {
            var symbolName = string.Empty;
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                switch (AttachedSymbol.ConvertProperty(next.Key))
                {
                    case AttachedSymbolProperty.PartNumber:
                        attachedSymbol.PartNumber = Convert.ToInt32(next.Value);
                        break;

                    case AttachedSymbolProperty.AltType:
                        attachedSymbol.AltType = next.Value;
                        break;

                    case AttachedSymbolProperty.SymbolName:
                        symbolName = next.Value;
                        break;
                }
            }

            if (symbolName == string.Empty)
            {
                throw new Exception("Attached symbol is missing SymbolName");
            }

            attachedSymbol.ReferencedSymbol = ActiveLibrary.FindSymbol(symbolName);
        }

        public override void Read(PadNum padNum)
        {
            // Reads the pad number with NextInt and a NUL delimiter argument, then pairs until end
            // of line.
            padNum.Number = Scanner().NextInt('\0');
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                // Only CompPinRef is kept, with its quotes trimmed; any other key is read and
                // ignored.
                if (PadNum.ConvertProperty(next.Key) == PadNumProperty.CompPinRef)
                {
                    padNum.CompPinRef = next.Value.Trim('"');
                }
            }
        }

        /// <summary>
        /// Reads one template-data entry from its pairs; VarName and VarData are stored exactly as
        /// written, quotes included.
        /// </summary>
        public override void Read(TemplateData templateData)
        {
            while (!Scanner().EndOfLine())
            {
                var next = Scanner().NextPair();
                var property = TemplateData.ConvertProperty(next.Key);
                switch (property)
                {
                    case TemplateDataProperty.Origin:
                        templateData.OriginPoint = this.StringToPoint(next.Value, ',');
                        break;
                    case TemplateDataProperty.VarName:
                        templateData.VarName = next.Value;
                        break;
                    case TemplateDataProperty.VarData:
                        templateData.VarData = next.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Properties may start on the next line: if the scanner is already at end of line, it
        /// moves one line on before the first pair. The body runs at least once, so at least one
        /// pair is read, and then continues until end of line. Only the first pass can call
        /// NextLine, since later passes begin only when the scanner is not at end of line.
        /// </summary>
        public override void Read(RelatedFile relatedFile)
        {
            do
            {
                if (Scanner().EndOfLine())
                {
                    Scanner().NextLine();
                }

                var next = Scanner().NextPair();
                switch (RelatedFile.ConvertProperty(next.Key))
                {
                    case RelatedFileProperty.FileName:
                        // File name, type and path each lose their surrounding double quotes.
                        relatedFile.FileName = next.Value.Trim('"');
                        break;
                    case RelatedFileProperty.FileType:
                        relatedFile.FileType = next.Value.Trim('"');
                        break;
                    case RelatedFileProperty.FilePath:
                        relatedFile.FilePath = next.Value.Trim('"');
                        break;
                }
            }
            while (!Scanner().EndOfLine());
        }

        /// <summary>
        /// Collects a pattern's drawing records until EndData. Lines, arcs and plain polygons share
        /// ShapeObjects, each keepout kind goes to its own list tagged with its PolygonType, and
        /// Text and Attribute both land in TextObjects.
        /// </summary>
        private void ReadData(Pattern pattern)
        {
            var type = Scanner().NextType();
            while (type != XLRType.EndData)
            {
                switch (type)
                {
                    case XLRType.Origin:
                        // Origin records are passed over by skipping the rest of their line.
                        Scanner().NextLine();
                        break;
                    case XLRType.Pad:
                        pattern.Pads.Add(new Pad(this));
                        break;
                    case XLRType.DeletedPad:
                        // Deleted pads are read exactly like live pads and kept in a separate
                        // list.
                        pattern.DeletedPads.Add(new Pad(this));
                        break;
                    case XLRType.Line:
                        pattern.ShapeObjects.Add(new Line(this));
                        break;
                    case XLRType.Arc:
                        pattern.ShapeObjects.Add(new Arc(this));
                        break;
                    case XLRType.Poly:
                        pattern.ShapeObjects.Add(new Polygon(PolygonType.Polygon, this));
                        break;
                    case XLRType.PolygonKeepout:
                        pattern.PolygonKeepouts.Add(new Polygon(PolygonType.Keepout, this));
                        break;
                    case XLRType.PolygonKeepoutVia:
                        pattern.PolygonKeepoutVias.Add(new Polygon(PolygonType.KeepoutVia, this));
                        break;
                    case XLRType.PolygonKeepoutComp:
                        pattern.PolygonKeepoutComps.Add(new Polygon(PolygonType.KeepoutComp, this));
                        break;
                    case XLRType.Text:
                        // Text and attributes are built with ActiveLibrary.DefaultTextStyle, which
                        // a TextStyle pair on their line can then replace.
                        pattern.TextObjects.Add(new Text(ActiveLibrary.DefaultTextStyle, this));
                        break;
                    case XLRType.Attribute:
                        pattern.TextObjects.Add(new AttributeItem(ActiveLibrary.DefaultTextStyle, this));
                        break;
                    case XLRType.Wizard:
                        pattern.Wizards.Add(new Wizard(this));
                        break;
                    case XLRType.TemplateData:
                        pattern.TemplateDataList.Add(new TemplateData(this));
                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// Collects a symbol's drawing records until EndData: lines, polygons and arcs go to
        /// ShapeObjects, text and attributes to TextObjects, and pins to Pins. Pads, keepouts,
        /// wizards and template data are not collected here.
        /// </summary>
        private void ReadData(Symbol symbol)
        {
            var type = Scanner().NextType();
            while (type != XLRType.EndData)
            {
                switch (type)
                {
                    case XLRType.Line:
                        symbol.ShapeObjects.Add(new Line(this));
                        break;
                    case XLRType.Attribute:
                        symbol.TextObjects.Add(new AttributeItem(ActiveLibrary.DefaultTextStyle, this));
                        break;
                    case XLRType.Pin:
                        // The Pin reader also consumes the PinDesignator and PinName records that
                        // follow each pin.
                        symbol.Pins.Add(new Pin(this));
                        break;
                    case XLRType.Poly:
                        symbol.ShapeObjects.Add(new Polygon(PolygonType.Polygon, this));
                        break;
                    case XLRType.Arc:
                        symbol.ShapeObjects.Add(new Arc(this));
                        break;
                    case XLRType.Text:
                        symbol.TextObjects.Add(new Text(ActiveLibrary.DefaultTextStyle, this));
                        break;
                }

                type = Scanner().NextType();
            }
        }

        /// <summary>
        /// Reads exactly four typed lines after a Layer record. Each must be Name, LayerType,
        /// BoardLayerType or LayerOrder, in any order; any other type throws. Duplicates are
        /// accepted, so Name appearing twice leaves one of the other three unread.
        /// </summary>
        private void ReadLayer(int layerNumber)
        {
            var layerName = string.Empty;
            var layerType = string.Empty;
            var boardLayerType = string.Empty;
            // -1 marks that no order has been read; a LayerOrder actually written as -1 cannot be
            // told apart and is rejected below.
            int layerOrder = -1;

            // Read the 4 properties. Bail if any are missing
            for (var iii = 0; iii < 4; iii++)
            {
                switch (Scanner().NextType())
                {
                    case XLRType.Name:
                        layerName = Scanner().NextString(true);
                        break;
                    case XLRType.LayerType:
                        layerType = Scanner().NextString(true);
                        break;
                    case XLRType.BoardLayerType:
                        boardLayerType = Scanner().NextString(true);
                        break;
                    case XLRType.LayerOrder:
                        // Convert.ToInt16 limits the order to -32768 through 32767; a value such
                        // as 40000 throws OverflowException before being widened to int.
                        layerOrder = Convert.ToInt16(Scanner().NextString(true));
                        break;
                    default:
                        throw new Exception("Layer data not formatted correctly");
                }
            }

            // Only the name and the order are required; empty layer type strings pass. Example:
            // the lines Name, LayerType, BoardLayerType, Name leave layerOrder at -1, so this
            // check throws.
            if (string.IsNullOrEmpty(layerName) || layerOrder == -1)
            {
                throw new Exception("Layer data not formatted correctly");
            }

            // Registers the layer in ActiveLibrary with its number, both type strings and its
            // order.
            ActiveLibrary.AddLayer(layerName, layerNumber, layerType, boardLayerType, layerOrder);
        }
    }
}
