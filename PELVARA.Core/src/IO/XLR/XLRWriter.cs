/*
 * Turns an in-memory parts library into a line-oriented text format by appending to a shared
 * Output buffer. Write(Library) is the entry point: it emits fixed sections in order (layers, text
 * styles, pad stacks, patterns, 3D models, symbols, components, attached files), each with a
 * "#Name" line, a "Name : count" line and its entries, and then "End of File". Child objects are
 * passed this writer through WriteTo, so their lines land inside the parent's block, between its
 * header or count line and its End keyword. Nesting is shown by indentation in four-space steps.
 * Optional fields are written as parenthesized "(Key value)" pairs and are left out when they
 * equal a sentinel: -1 for unset numbers, 0 for rotations and offsets, an empty string, false, or
 * a null reference.
 */
using System;
using System.Collections.Generic;
using PELVARA.Core.Models;
using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.IO.XLR
{
	/// <summary>
	/// The class keeps no state of its own and its constructor does nothing; every overload appends
	/// to the one Output buffer, so the text is only complete once the top-level Write(Library)
	/// call returns.
	/// </summary>
	public class XLRWriter : WriterStrategyBase
	{
		public XLRWriter()
		{

		}


		#region Write(...) Overloads
		public override void Write(SuperComponent superComponent)
		{
		}

		/// <summary>
		/// Writes one component block in a fixed order: the header and name, metadata lines, the
		/// CompPins block, the CompData block with attributes and wizards, then the RelatedFiles,
		/// AttachedSymbols and PinMap blocks, which appear only when their lists are non-empty.
		/// </summary>
		public override void Write(Component component)
		{
			// Append, not AppendLine, so the quoted name on the next line joins this keyword,
			// giving for example `    Component "R1"`.
			Output.Append("    Component");

			Output.AppendLine(string.Format(" \"{0}\"", component.Name));

			// PatternName is written only when a pattern is referenced. Alternate patterns follow
			// one per line, and an empty list writes nothing.
			if (component.ReferencedPattern != null)
			{
				Output.AppendLine(string.Format("        {0} \"{1}\"", "PatternName", component.ReferencedPattern.Name));
			}

			foreach (Pattern pattern in component.AlternatePatterns)
			{
				Output.AppendLine(string.Format("        {0} \"{1}\"", "AlternatePattern", pattern.Name));
			}

			// These text fields are always written and always quoted. string.Format turns a null
			// argument into an empty string, so a null OriginalName comes out as `OriginalName
			// ""`.
			Output.AppendLine(string.Format("        {0} \"{1}\"", "OriginalName", component.OriginalName));
			Output.AppendLine(string.Format("        {0} \"{1}\"", "SourceLibrary", component.SourceLibrary));
			Output.AppendLine(string.Format("        {0} \"{1}\"", "RefDesPrefix", component.RefDesPrefix));
			// Unlike the lines above, these values are written without quotes, exactly as their
			// ToString renders them.
			Output.AppendLine(string.Format("        {0} {1}", "NumberofPins", component.NumberOfPins));
			Output.AppendLine(string.Format("        {0} {1}", "NumParts", component.NumberOfParts));
			Output.AppendLine(string.Format("        {0} {1}", "Composition", component.Composition));
			Output.AppendLine(string.Format("        {0} {1}", "AltIEEE", component.AltIEEE));
			Output.AppendLine(string.Format("        {0} {1}", "AltDeMorgan", component.AltDeMorgan));
			Output.AppendLine(string.Format("        {0} {1}", "PatternPins", component.PatternPins));
			Output.AppendLine(string.Format("        {0} {1}", "Revision Level", component.RevisionLevel));
			Output.AppendLine(string.Format("        {0} {1}", "Revision Note", component.RevisionNote));
			// The count is read from the same collection the loop below walks, so it matches the
			// number of CompPin lines written before EndCompPins.
			Output.AppendLine(string.Format("        CompPins         : {0}", component.ComponentPins.Count));

			foreach (ComponentPin cp in component.ComponentPins)
			{
				cp.WriteTo(this);
			}


			Output.AppendLine("        EndCompPins");
			// The CompData count comes from the stored NumData value. It is not computed from the
			// attribute and wizard lines that follow.
			Output.AppendLine(string.Format("        CompData         : {0}", component.NumData));


			// OUTPUT ATTRIBUTES
			foreach (AttributeItem ai in component.AttributeItems)
			{
				// Attributes are written before wizards, and both sit inside CompData before the
				// EndCompData line.
				ai.WriteTo(this);
			}

			foreach (Wizard wizard in component.Wizards)
			{
				wizard.WriteTo(this);
			}

			Output.AppendLine("        EndCompData");

			// Each of these trailing blocks is skipped entirely when its list is empty, so no
			// zero-count line is ever written for them.
			if (component.RelatedFiles.Count > 0)
			{
				Output.AppendLine(string.Format("        RelatedFiles  : {0}", component.RelatedFiles.Count));
				foreach (RelatedFile rf in component.RelatedFiles)
				{
					rf.WriteTo(this);
				}
			}

			if (component.AttachedSymbols.Count > 0)
			{
				Output.AppendLine(string.Format("        AttachedSymbols  : {0}", component.AttachedSymbols.Count));
				foreach (AttachedSymbol sym in component.AttachedSymbols)
				{
					sym.WriteTo(this);
				}
				Output.AppendLine("        EndAttachedSymbols");
			}

			// PadNums is written under the PinMap keyword. Each PadNum line is written at 12-space
			// indent, before EndPinMap.
			if (component.PadNums.Count > 0)
			{
				Output.AppendLine(string.Format("        PinMap       : {0}", component.PadNums.Count));
				foreach (PadNum pn in component.PadNums)
				{
					pn.WriteTo(this);
				}

				Output.AppendLine("        EndPinMap");
			}

			Output.AppendLine("    EndComponent");

		}

		public override void Write(AlternateComponent alternateComponent)
		{
			throw new NotImplementedException();
		}


		/// <summary>
		/// Writes a symbol block: a header with the quoted name, an optional origin line, the
		/// quoted original name, then a Data count followed by pins, shapes and text objects in
		/// that order, closed by EndData and EndSymbol.
		/// </summary>
		public override void Write(Symbol symbol)
		{
			Output.Append("    Symbol");

			Output.AppendLine(string.Format(" \"{0}\"", symbol.Name));

			// The origin is written as "(x, y)" on its own line. It is left out when OriginPoint
			// is null.
			if (symbol.OriginPoint != null)
			{
				Output.Append(string.Format("        {0} ({1}, {2})", "OriginPoint", symbol.OriginPoint.X, symbol.OriginPoint.Y));
				Output.AppendLine();
			}

			Output.AppendLine(string.Format("        {0} \"{1}\"", "OriginalName", symbol.OriginalName));
			// The count is the stored NumData, written before the pin, shape and text lines that
			// make up the data section.
			Output.AppendLine(string.Format("        Data        : {0}", symbol.NumData));
			foreach (Pin pin in symbol.Pins)
			{
				pin.WriteTo(this);
			}

			foreach (ULShapeObject sh in symbol.ShapeObjects)
			{
				sh.WriteTo(this);
			}

			foreach (ULTextObject text in symbol.TextObjects)
			{
				text.WriteTo(this);
			}

			Output.AppendLine("        EndData");

			Output.AppendLine("    EndSymbol");
		}

		/// <summary>
		/// Writes one arc line. Radius, StartAngle and SweepAngle are left out when they are 0, and
		/// Width when it is -1.
		/// </summary>
		public override void Write(Arc arc)
		{
			Output.Append("            Arc");

			if (arc.LayerRef != null)
			{
				Output.Append(string.Format(" ({0} {1})", "Layer", arc.LayerRef.Name));
			}

			if (arc.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", arc.OriginPoint.X, arc.OriginPoint.Y));
			}

			if (arc.Radius != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Radius", arc.Radius));
			}

			if (arc.StartAngle != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "StartAngle", arc.StartAngle));
			}

			if (arc.SweepAngle != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "SweepAngle", arc.SweepAngle));
			}

			// Width uses -1 as its unset value, so a width of 0 is still written. For example,
			// Width 0 gives " (Width 0)", while Radius 0 gives nothing.
			if (arc.Width != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Width", arc.Width));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// PartNum and AltType are always written, even at 0 or -1. Only the symbol name depends on
		/// the reference being non-null.
		/// </summary>
		public override void Write(AttachedSymbol attSym)
		{
			Output.Append("            AttachedSymbol");

			Output.Append(string.Format(" ({0} {1})", "PartNum", attSym.PartNumber));
			Output.Append(string.Format(" ({0} {1})", "AltType", attSym.AltType));

			if (attSym.ReferencedSymbol != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "SymbolName", attSym.ReferencedSymbol.Name));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes one attribute line with optional layer, origin, key/value pair, flags, text style
		/// and rotation. Justify is the one field that is always present.
		/// </summary>
		public override void Write(AttributeItem ai)
		{
			Output.Append("            Attribute");

			if (ai.LayerRef != null)
			{
				Output.Append(string.Format(" ({0} {1})", "Layer", ai.LayerRef.Name));
			}

			if (ai.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", ai.OriginPoint.X, ai.OriginPoint.Y));
			}

			// The pair is left out only when the key equals "". Both key and value are quoted, for
			// example ` (Attr "Value" "10k")`.
			if (ai.AttributePair.Key != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\" \"{2}\")", "Attr", ai.AttributePair.Key, ai.AttributePair.Value));
			}

			// Booleans are written only when true, and bool.ToString renders them as "True", so
			// the text reads "(IsVisible True)".
			if (ai.IsVisible)
			{
				Output.Append(string.Format(" ({0} {1})", "IsVisible", ai.IsVisible));
			}

			if (ai.IsFlipped)
			{
				Output.Append(string.Format(" ({0} {1})", "IsFlipped", ai.IsFlipped));
			}

			// Justify is written whatever the alignment, using AlignmentHelper to turn the enum
			// into text.
			Output.Append(string.Format(" ({0} {1})", "Justify", AlignmentHelper.ToString(ai.Alignment)));

			if (ai.TextStyleRef != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "TextStyle", ai.TextStyleRef.Name));
			}

			if (ai.Rotate != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotate", ai.Rotate));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// The pin number and quoted name come first, without keys. Each optional field after them
		/// is written only when it differs from its sentinel: -1 for numbers, "" for strings, false
		/// for Shared.
		/// </summary>
		public override void Write(ComponentPin cp)
		{
			Output.Append("            CompPin");

			Output.Append(string.Format(" {0}", cp.Number));
			Output.Append(string.Format(" \"{0}\"", cp.Name));

			if (cp.PartNumber != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "PartNum", cp.PartNumber));
			}

			if (cp.SymbolPinNumber != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "SymPinNum", cp.SymbolPinNumber));
			}

			if (cp.GateEq != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "GateEq", cp.GateEq));
			}

			if (cp.PinEq != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "PinEq", cp.PinEq));
			}

			// PinType, Side, SignalName, the graphics and Attributes are written unquoted. Only
			// PinText is wrapped in quotes.
			if (cp.PinType != "")
			{
				Output.Append(string.Format(" ({0} {1})", "PinType", cp.PinType));
			}

			if (cp.PinText != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "PinText", cp.PinText));
			}

			if (cp.Side != "")
			{
				Output.Append(string.Format(" ({0} {1})", "Side", cp.Side));
			}

			if (cp.Group != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Group", cp.Group));
			}

			if (cp.SignalName != "")
			{
				Output.Append(string.Format(" ({0} {1})", "SignalName", cp.SignalName));
			}

			if (cp.InnerGraphic != "")
			{
				Output.Append(string.Format(" ({0} {1})", "InnerGraphic", cp.InnerGraphic));
			}

			if (cp.OuterGraphic != "")
			{
				Output.Append(string.Format(" ({0} {1})", "OuterGraphic", cp.OuterGraphic));
			}

			if (cp.Shared)
			{
				Output.Append(string.Format(" ({0} {1})", "Shared", cp.Shared));
			}

			if (cp.Attributes != "")
			{
				Output.Append(string.Format(" ({0} {1})", "Attributes", cp.Attributes));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes a line shape. Origin and EndPoint appear only when set, and Width is left out at
		/// -1, so a zero width is still written.
		/// </summary>
		public override void Write(Line line)
		{
			Output.Append("            Line");

			if (line.LayerRef != null)
			{
				Output.Append(string.Format(" ({0} {1})", "Layer", line.LayerRef.Name));
			}

			if (line.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", line.OriginPoint.X, line.OriginPoint.Y));
			}

			if (line.EndPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "EndPoint", line.EndPoint.X, line.EndPoint.Y));
			}

			if (line.Width != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Width", line.Width));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes the whole file. Each section emits a "#" header line and a "Name : count" line
		/// taken from the collection, then the entries and a blank line, so any reader sees the
		/// counts before the data.
		/// </summary>
		public override void Write(Library library)
		{
			// LAYER DATA
			Output.AppendLine("#Layer Data");
			Output.AppendLine(string.Format("LayerData : {0}", library.Layers.Count));
			// Layers are written inline here, with no per-layer overload. Each gets a "Layer :
			// number" line followed by four indented property lines.
			foreach (KeyValuePair<string, Layer> kvp in library.Layers)
			{
				Output.AppendLine(string.Format("    Layer : {0}", kvp.Value.LayerNum));
				Output.AppendLine("        Name      " + kvp.Value.Name);
				Output.AppendLine("        LayerType " + kvp.Value.LayerTypeString);
				Output.AppendLine("        BoardLayerType " + kvp.Value.BoardLayerTypeString);
				Output.AppendLine(string.Format("        LayerOrder {0}", kvp.Value.LayerOrder));
			}
			Output.AppendLine();

			// TextStyle DATA
			Output.AppendLine("#TextStyles");
			Output.AppendLine(string.Format("TextStyles : {0}", library.TextStyles.Count));
			foreach (KeyValuePair<string, TextStyle> kvp in library.TextStyles)
			{
				kvp.Value.WriteTo(this);
			}
			Output.AppendLine();

			// PadStack DATA
			Output.AppendLine("#PadStyles");
			Output.AppendLine(string.Format("PadStacks : {0}", library.PadStacks.Count));
			foreach (KeyValuePair<string, PadStack> kvp in library.PadStacks)
			{
				kvp.Value.WriteTo(this);
			}
			Output.AppendLine();

			// PATTERN DATA
			Output.AppendLine("#Patterns");
			Output.AppendLine(string.Format("Patterns : {0}", library.Patterns.Count));
			foreach (KeyValuePair<string, Pattern> kvp in library.Patterns)
			{
				kvp.Value.WriteTo(this);
			}
			Output.AppendLine();

			// 3D MODEL DATA
			Output.AppendLine("#3DModels");
			// The 3D model section is written with a fixed count of 0 and no entries.
			Output.AppendLine("3DModels : 0");
			Output.AppendLine();

			// SYMBOL DATA
			Output.AppendLine("#Symbols");
			Output.AppendLine(string.Format("Symbols : {0}", library.Symbols.Count));
			foreach (KeyValuePair<string, Symbol> kvp in library.Symbols)
			{
				kvp.Value.WriteTo(this);
			}
			Output.AppendLine();

			// COMPONENT DATA
			Output.AppendLine("#Components");
			Output.AppendLine(string.Format("Components : {0}", library.Components.Count));
			foreach (KeyValuePair<string, Component> kvp in library.Components)
			{
				kvp.Value.WriteTo(this);
			}
			Output.AppendLine();


			// The attached-files sections are written with a fixed count of 0 and no entries.
			Output.AppendLine("#AttachedFiles");
			Output.AppendLine("AttachedFiles : 0");
			Output.AppendLine();

			Output.AppendLine("#AttachedFiles");
			Output.AppendLine("AttachedFiles : 0");
			Output.AppendLine();

			Output.AppendLine("End of File");

		}

		/// <summary>
		/// Writes a text style on one line. FontHeight is always written; FontWidth and
		/// FontCharWidth are left out at -1, and FontFamily and FontFace are left out when empty
		/// and quoted otherwise.
		/// </summary>
		public override void Write(TextStyle textStyle)
		{
			Output.Append("    TextStyle");
			Output.Append(string.Format(" \"{0}\"", textStyle.Name));

			if (textStyle.FontWidth != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "FontWidth", textStyle.FontWidth));
			}

			Output.Append(string.Format(" ({0} {1})", "FontHeight", textStyle.FontHeight));

			if (textStyle.FontCharWidth != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "FontCharWidth", textStyle.FontCharWidth));
			}

			if (textStyle.FontFamily != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "FontFamily", textStyle.FontFamily));
			}

			if (textStyle.FontFace != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "FontFace", textStyle.FontFace));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes a pad stack as a header line of options, then a Shapes count line, one PadShape
		/// line per shape, and EndPadStack.
		/// </summary>
		public override void Write(PadStack padStack)
		{
			Output.Append("    PadStack");
			Output.Append(string.Format(" \"{0}\"", padStack.Name));

			if (padStack.Complex)
			{
				Output.Append(string.Format(" ({0} {1})", "Complex", padStack.Complex));
			}

			// HoleDiam and HoleWidth are always written. The hole, surface, plating, via and range
			// fields after them are strings, written unquoted and left out when equal to "".
			Output.Append(string.Format(" ({0} {1})", "HoleDiam", padStack.HoleDiameter));
			Output.Append(string.Format(" ({0} {1})", "HoleWidth", padStack.HoleWidth));

			if (padStack.HoleHeight != "")
			{
				Output.Append(string.Format(" ({0} {1})", "HoleHeight", padStack.HoleHeight));
			}

			if (padStack.HoleOffsetX != "")
			{
				Output.Append(string.Format(" ({0} {1})", "HoleOffsetX", padStack.HoleOffsetX));
			}

			if (padStack.HoleOffsetY != "")
			{
				Output.Append(string.Format(" ({0} {1})", "HoleOffsetY", padStack.HoleOffsetY));
			}

			if (padStack.Surface != "")
			{
				Output.Append(string.Format(" ({0} {1})", "Surface", padStack.Surface));
			}

			if (padStack.Plated != "")
			{
				Output.Append(string.Format(" ({0} {1})", "Plated", padStack.Plated));
			}

			if (padStack.LeadSize != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "LeadSize", padStack.LeadSize));
			}

			// Complex, NoPaste and NoMask appear only when true, so a false value cannot be told
			// apart from an absent one in the output.
			if (padStack.NoPaste)
			{
				Output.Append(string.Format(" ({0} {1})", "NOPASTE", padStack.NoPaste));
			}

			if (padStack.NoMask)
			{
				Output.Append(string.Format(" ({0} {1})", "NOMASK", padStack.NoMask));
			}

			if (padStack.Rotation != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotation", padStack.Rotation));
			}

			if (padStack.IsVia != "")
			{
				Output.Append(string.Format(" ({0} {1})", "isVia", padStack.IsVia));
			}

			if (padStack.StartRange != "")
			{
				Output.Append(string.Format(" ({0} {1})", "StartRange", padStack.StartRange));
			}

			if (padStack.EndRange != "")
			{
				Output.Append(string.Format(" ({0} {1})", "EndRange", padStack.EndRange));
			}

			Output.AppendLine();

			// The Shapes count comes from PadShapes.Count, so it matches the number of PadShape
			// lines written after it.
			Output.Append(string.Format("        Shapes       : {0}", padStack.PadShapes.Count));
			Output.AppendLine();

			foreach (PadShapeInstance psi in padStack.PadShapes)
			{
				psi.WriteTo(this);
			}

			Output.AppendLine("    EndPadStack");
		}

		/// <summary>
		/// Writes one pad shape line at 8-space indent, so it sits inside its pad stack. What the
		/// line starts with depends on the shape kind.
		/// </summary>
		public override void Write(PadShapeInstance padShape)
		{
			Output.Append("        PadShape");

			// A thermal shape has no quoted shape name. Its Width is written as OuterDiam and its
			// Height as InnerDiam, followed by SpokeWidth.
			if (padShape.PadShape == PadShape.Thermal)
			{
				Output.Append(string.Format(" ({0} {1})", "OuterDiam", padShape.Width));
				Output.Append(string.Format(" ({0} {1})", "InnerDiam", padShape.Height));
				Output.Append(string.Format(" ({0} {1})", "SpokeWidth", padShape.SpokeWidth));
			}
			else if (padShape.PadShape == PadShape.Polygon)
			{
				throw new NotImplementedException("NEED TO FIND AN EXAMPLE OF THIS");
			}
			else
			{
				// Any other shape gets its name quoted from PadShapeHelper, then Width and Height,
				// for example ` "Rectangle" (Width 60) (Height 40)`.
				Output.Append(" \"" + PadShapeHelper.ToString(padShape.PadShape) + "\"");

				Output.Append(string.Format(" ({0} {1})", "Width", padShape.Width));
				Output.Append(string.Format(" ({0} {1})", "Height", padShape.Height));
			}

			if (padShape.OffsetX != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "OffsetX", padShape.OffsetX));
			}

			if (padShape.OffsetY != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "OffsetY", padShape.OffsetY));
			}

			if (padShape.PadType != "")
			{
				Output.Append(string.Format(" ({0} {1})", "PadType", padShape.PadType));
			}

			if (padShape.LayerType != "")
			{
				Output.Append(string.Format(" ({0} {1})", "LayerType", padShape.LayerType));
			}

			// Here the layer is written only when the reference is set and its name is non-empty.
			// Other overloads check only that the reference is non-null.
			if (padShape.LayerRef != null && padShape.LayerRef.Name != "")
			{
				Output.Append(string.Format(" ({0} {1})", "Layer", padShape.LayerRef.Name));
			}

			Output.AppendLine();
		}


		/// <summary>
		/// Writes a pattern block: the name, optional ModelName and three optional point lines,
		/// then a Data count, the contents and the closing EndData and EndPattern lines.
		/// </summary>
		public override void Write(Pattern pattern)
		{
			Output.Append("    Pattern");
			Output.Append(string.Format(" \"{0}\"", pattern.Name));
			Output.AppendLine();

			// IsNullOrEmpty is used here, so a null model name is skipped the same way as an empty
			// one.
			if (!String.IsNullOrEmpty(pattern.ModelName))
			{
				Output.Append(string.Format("        {0} \"{1}\"", "ModelName", pattern.ModelName));
				Output.AppendLine();
			}

			if (pattern.OriginPoint != null)
			{
				Output.Append(string.Format("        {0} ({1}, {2})", "OriginPoint", pattern.OriginPoint.X, pattern.OriginPoint.Y));
				Output.AppendLine();
			}

			if (pattern.PickPoint != null)
			{
				Output.Append(string.Format("        {0} ({1}, {2})", "PickPoint", pattern.PickPoint.X, pattern.PickPoint.Y));
				Output.AppendLine();
			}

			if (pattern.GluePoint != null)
			{
				Output.Append(string.Format("        {0} ({1}, {2})", "GluePoint", pattern.GluePoint.X, pattern.GluePoint.Y));
				Output.AppendLine();
			}

			// The Data count is the stored NumData value. It is not a tally of the lines written
			// below.
			Output.Append(string.Format("        Data        : {0}", pattern.NumData));

			Output.AppendLine();

			// The caller writes the keyword and ends the line around Write(Pad), which emits only
			// key pairs. This lets one overload serve both Pad and DeletedPad lines.
			foreach (Pad pad in pattern.Pads)
			{
				Output.Append("            Pad");
				pad.WriteTo(this);
				Output.AppendLine();
			}

			foreach (Pad pad in pattern.DeletedPads)
			{
				Output.Append("            DeletedPad");
				pad.WriteTo(this);
				Output.AppendLine();
			}
			// All three keepout lists go through Write(Polygon), which picks the keyword from each
			// polygon's own type, not from the list it came from.
			foreach (Polygon polyKeepout in pattern.PolygonKeepouts)
			{
				polyKeepout.WriteTo(this);
			}

			foreach (Polygon polyKeepout in pattern.PolygonKeepoutVias)
			{
				polyKeepout.WriteTo(this);
			}

			foreach (Polygon polyKeepout in pattern.PolygonKeepoutComps)
			{
				polyKeepout.WriteTo(this);
			}

			foreach (ULShapeObject sh in pattern.ShapeObjects)
			{
				sh.WriteTo(this);
			}

			foreach (ULTextObject text in pattern.TextObjects)
			{
				text.WriteTo(this);
			}

			foreach (Wizard wizard in pattern.Wizards)
			{
				wizard.WriteTo(this);
			}

			foreach (TemplateData td in pattern.TemplateDataList)
			{
				td.WriteTo(this);
			}

			Output.AppendLine("        EndData");
			Output.AppendLine("    EndPattern");
		}

		/// <summary>
		/// Writes only the optional key pairs of a pad, with no keyword, indent or line end, so it
		/// depends on the caller for all three. For example: ` (Number 1) (PinName "1") (PadStyle
		/// "P60") (Origin 0, 0)`.
		/// </summary>
		public override void Write(Pad pad)
		{
			if (pad.Number != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Number", pad.Number));
			}

			if (pad.PinName != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "PinName", pad.PinName));
			}

			if (pad.PadStyle != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "PadStyle", pad.PadStyle.Name));
			}

			if (pad.OriginalPadStyle != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "OriginalPadStyle", pad.OriginalPadStyle.Name));
			}

			if (pad.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", pad.OriginPoint.X, pad.OriginPoint.Y));
			}

			if (pad.OriginalPinNumber != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "OriginalPinNumber", pad.OriginalPinNumber));
			}

			if (pad.Rotate != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotate", pad.Rotate));
			}

			if (pad.Mechanical)
			{
				Output.Append(string.Format(" ({0} {1})", "Mechanical", pad.Mechanical));
			}

			if (pad.IsFlipped)
			{
				Output.Append(string.Format(" ({0} {1})", "IsFlipped", pad.IsFlipped));
			}
		}

		/// <summary>
		/// The number is written without a key, and only when it is not -1. The pin reference after
		/// it is quoted.
		/// </summary>
		public override void Write(PadNum pn)
		{
			Output.Append("            PadNum");

			if (pn.Number != -1)
			{
				Output.Append(string.Format(" {0}", pn.Number));
			}

			if (pn.CompPinRef != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "CompPinRef", pn.CompPinRef));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes the pin line and ends it, then writes the designator and name, when present, as
		/// their own 16-space-indented lines beneath it.
		/// </summary>
		public override void Write(Pin pin)
		{
			Output.Append("            Pin");

			if (pin.PinNumber != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "PinNum", pin.PinNumber));
			}

			if (pin.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", pin.OriginPoint.X, pin.OriginPoint.Y));
			}

			if (pin.PinLength != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "PinLength", pin.PinLength));
			}

			if (pin.Rotate != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotate", pin.Rotate));
			}

			if (pin.Width != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Width", pin.Width));
			}

			if (pin.IsFlipped)
			{
				Output.Append(string.Format(" ({0} {1})", "IsFlipped", pin.IsFlipped));
			}

			if (pin.IsVisible)
			{
				Output.Append(string.Format(" ({0} {1})", "IsVisible", pin.IsVisible));
			}

			// PinText is written here without quotes, and a null value is skipped the same way as
			// an empty one.
			if (!String.IsNullOrEmpty(pin.PinText))
			{
				Output.Append(string.Format(" ({0} {1})", "PinText", pin.PinText));
			}


			Output.AppendLine();

			if (pin.Designator != null)
			{
				pin.Designator.WriteTo(this);
			}

			if (pin.Name != null)
			{
				pin.Name.WriteTo(this);
			}
		}

		/// <summary>
		/// The quoted name comes first, then an origin written as a bare "(x, y)" with no key.
		/// Justify is always present.
		/// </summary>
		public override void Write(PinName pn)
		{
			Output.Append("                PinName");
			Output.Append(string.Format(" \"{0}\"", pn.Name));

			if (pn.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0}, {1})", pn.OriginPoint.X, pn.OriginPoint.Y));
			}

			if (pn.TextStyleRef != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "TextStyleRef", pn.TextStyleRef.Name));
			}

			Output.Append(string.Format(" ({0} {1})", "Justify", AlignmentHelper.ToString(pn.Alignment)));

			if (pn.IsVisible)
			{
				Output.Append(string.Format(" ({0} {1})", "IsVisible", pn.IsVisible));
			}

			if (pn.IsFlipped)
			{
				Output.Append(string.Format(" ({0} {1})", "IsFlipped", pn.IsFlipped));
			}

			if (pn.Rotate != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotate", pn.Rotate));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Uses the same layout as PinName, under the PinDes keyword: quoted name, an unkeyed
		/// origin, an optional text style, and Justify, which is always written.
		/// </summary>
		public override void Write(PinDesignator pd)
		{
			Output.Append("                PinDes");
			Output.Append(string.Format(" \"{0}\"", pd.Name));

			if (pd.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0}, {1})", pd.OriginPoint.X, pd.OriginPoint.Y));
			}

			if (pd.TextStyleRef != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "TextStyleRef", pd.TextStyleRef.Name));
			}

			Output.Append(string.Format(" ({0} {1})", "Justify", AlignmentHelper.ToString(pd.Alignment)));

			if (pd.IsVisible)
			{
				Output.Append(string.Format(" ({0} {1})", "IsVisible", pd.IsVisible));
			}

			if (pd.IsFlipped)
			{
				Output.Append(string.Format(" ({0} {1})", "IsFlipped", pd.IsFlipped));
			}

			if (pd.Rotate != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotate", pd.Rotate));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Maps the polygon type to its keyword: for example a Keepout gives "Polykeepout" and a
		/// KeepoutVia gives "Polykeepout_via".
		/// </summary>
		public override void Write(Polygon polygon)
		{
			string polyType = "";

			switch (polygon.GetPolygonType())
			{
				case PolygonType.Polygon:
					polyType = "Poly";
					break;
				case PolygonType.Keepout:
					polyType = "Polykeepout";
					break;
				case PolygonType.KeepoutVia:
					polyType = "Polykeepout_via";
					break;
				case PolygonType.KeepoutComp:
					polyType = "Polykeepout_comp";
					break;
				// Any other type leaves the keyword empty, so the line starts with the indent
				// alone.
				default:
					break;
			}

			Output.Append(string.Format("            {0}", polyType));

			if (polygon.LayerRef != null)
			{
				Output.Append(string.Format(" ({0} {1})", "Layer", polygon.LayerRef.Name));
			}

			if (polygon.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", polygon.OriginPoint.X, polygon.OriginPoint.Y));
			}

			if (polygon.Property != "")
			{
				Output.Append(string.Format(" ({0} {1})", "Property", polygon.Property));
			}

			if (polygon.Width != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Width", polygon.Width));
			}

			// Vertices are appended in list order as unkeyed pairs; points (0,0) and (10,0) give "
			// (0, 0) (10, 0)". An empty list adds nothing.
			foreach (Point point in polygon.Points)
			{
				Output.Append(string.Format(" ({0}, {1})", point.X, point.Y));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes template data with an optional origin and a quoted name and value. Each string is
		/// left out when it equals "".
		/// </summary>
		public override void Write(TemplateData td)
		{
			Output.Append("            TemplateData");

			if (td.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", td.OriginPoint.X, td.OriginPoint.Y));
			}

			if (td.VarName != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "VarName", td.VarName));
			}

			if (td.VarData != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "VarData", td.VarData));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes a text object. The string is quoted and left out when empty; Rotate is left out
		/// at 0, the flags are written only when true, and Justify is always written.
		/// </summary>
		public override void Write(Text text)
		{
			Output.Append("            Text");

			if (text.LayerRef != null)
			{
				Output.Append(string.Format(" ({0} {1})", "Layer", text.LayerRef.Name));
			}

			if (text.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", text.OriginPoint.X, text.OriginPoint.Y));
			}

			if (text.TextString != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "Text", text.TextString));
			}

			if (text.Rotate != 0)
			{
				Output.Append(string.Format(" ({0} {1})", "Rotate", text.Rotate));
			}

			if (text.IsFlipped)
			{
				Output.Append(string.Format(" ({0} {1})", "IsFlipped", text.IsFlipped));
			}

			if (text.IsVisible)
			{
				Output.Append(string.Format(" ({0} {1})", "IsVisible", text.IsVisible));
			}

			Output.Append(string.Format(" ({0} {1})", "Justify", AlignmentHelper.ToString(text.Alignment)));

			if (text.TextStyleRef != null)
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "TextStyle", text.TextStyleRef.Name));
			}

			Output.AppendLine();

		}

		/// <summary>
		/// Writes a wizard line. Number is left out at -1, and VarName and VarData are quoted and
		/// left out when empty.
		/// </summary>
		public override void Write(Wizard wizard)
		{
			Output.Append("            Wizard");

			if (wizard.OriginPoint != null)
			{
				Output.Append(string.Format(" ({0} {1}, {2})", "Origin", wizard.OriginPoint.X, wizard.OriginPoint.Y));
			}

			if (wizard.Number != -1)
			{
				Output.Append(string.Format(" ({0} {1})", "Number", wizard.Number));
			}

			if (wizard.VarName != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "VarName", wizard.VarName));
			}

			if (wizard.VarData != "")
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "VarData", wizard.VarData));
			}

			Output.AppendLine();
		}

		/// <summary>
		/// Writes only the keyed file fields, with no leading keyword, and ends the line. FileName
		/// is always written, even when it is empty.
		/// </summary>
		public override void Write(RelatedFile relatedFile)
		{
			Output.Append(string.Format(" ({0} \"{1}\")", "FileName", relatedFile.FileName));

			// These checks use IsNullOrEmpty, so a null or empty FileType or FilePath is skipped.
			// FilePath is written under the key "Path".
			if (!String.IsNullOrEmpty(relatedFile.FileType))
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "FileType", relatedFile.FileType));
			}

			if (!String.IsNullOrEmpty(relatedFile.FilePath))
			{
				Output.Append(string.Format(" ({0} \"{1}\")", "Path", relatedFile.FilePath));
			}

			Output.AppendLine();
		}
		#endregion
	}
}
