/*
 * Maps a keyword string to its XLRType enum value by upper-casing the input and matching it
 * against a fixed list of keywords. Two spellings share one value, and any string outside the list
 * throws an InvalidPropertyException instead of returning a fallback value. No state is kept, so
 * calls need no set-up and can come in any order.
 */
using System;

namespace PELVARA.Core.IO.XLR
{
    /// <summary>
    /// Holds no fields; its single method is a lookup from keyword text to XLRType.
    /// </summary>
    public static class XLRTypeConverter
    {
        /// <summary>
        /// Returns the XLRType for typeString. A null argument fails on the ToUpper call with a
        /// NullReferenceException before any case is tried, and an empty string matches no case and
        /// throws InvalidPropertyException.
        /// </summary>
        public static XLRType ConvertToXLRType(String typeString)
        {
            // Upper-casing makes the match case-insensitive, so "PadStack", "padstack" and
            // "PADSTACK" all give XLRType.PadStack. Whitespace is not trimmed, so "PADSTACK " with
            // a trailing space falls through to the default and throws.
            switch (typeString.ToUpper())
            {
                // The keyword starts with a digit, which no C# identifier may, so its enum member
                // spells the number out as ThreeDModels.
                case "3DMODELS":
                    return XLRType.ThreeDModels;
                case "ATTACHEDFILES":
                    return XLRType.AttachedFiles;
                case "ATTACHEDFILE":
                    return XLRType.AttachedFile;
                case "TEXTSTYLE":
                    return XLRType.TextStyle;
                // Singular, plural and END forms are three separate values: PADSTACK gives
                // PadStack, PADSTACKS gives PadStacks and ENDPADSTACK gives EndPadStack. The same
                // split holds for PATTERN, SYMBOL, COMPONENT and SUPERCOMPONENT.
                case "PADSTACK":
                    return XLRType.PadStack;
                case "PADSTACKS":
                    return XLRType.PadStacks;
                case "ENDPADSTACK":
                    return XLRType.EndPadStack;
                case "SHAPES":
                    return XLRType.Shapes;
                case "PADSHAPE":
                    return XLRType.PadShape;
                case "PATTERN":
                    return XLRType.Pattern;
                case "PATTERNS":
                    return XLRType.Patterns;
                case "ENDPATTERN":
                    return XLRType.EndPattern;
                case "ORIGINPOINT":
                    return XLRType.OriginPoint;
                case "PICKPOINT":
                    return XLRType.PickPoint;
                case "GLUEPOINT":
                    return XLRType.GluePoint;
                case "DATA":
                    return XLRType.Data;
                case "ENDDATA":
                    return XLRType.EndData;
                case "PAD":
                    return XLRType.Pad;
                case "POLY":
                    return XLRType.Poly;
                case "LINE":
                    return XLRType.Line;
                case "ARC":
                    return XLRType.Arc;
                case "TEXT":
                    return XLRType.Text;
                case "ATTRIBUTE":
                    return XLRType.Attribute;
                case "WIZARD":
                    return XLRType.Wizard;
                case "SYMBOL":
                    return XLRType.Symbol;
                case "SYMBOLS":
                    return XLRType.Symbols;
                case "ENDSYMBOL":
                    return XLRType.EndSymbol;
                case "ORIGINALNAME":
                    return XLRType.OriginalName;
                case "PIN":
                    return XLRType.Pin;
                // Some keywords are abbreviated while their enum names are spelled out, so
                // searching by enum name will not find the keyword text. PINDES gives
                // PinDesignator, and NUMPARTS, COMPPINS, POLYKEEPOUT and REFERENCEDCOMP below work
                // the same way.
                case "PINDES":
                    return XLRType.PinDesignator;
                case "PINNAME":
                    return XLRType.PinName;
                case "COMPONENT":
                    return XLRType.Component;
                case "COMPONENTS":
                    return XLRType.Components;
                case "ENDCOMPONENT":
                    return XLRType.EndComponent;
                case "PATTERNNAME":
                    return XLRType.PatternName;
                case "SOURCELIBRARY":
                    return XLRType.SourceLibrary;
                case "REFDESPREFIX":
                    return XLRType.RefDesPrefix;
                case "NUMBEROFPINS":
                    return XLRType.NumberOfPins;
                case "NUMPARTS":
                    return XLRType.NumberOfParts;
                case "COMPOSITION":
                    return XLRType.Composition;
                case "ALTIEEE":
                    return XLRType.AltIEEE;
                case "ALTDEMORGAN":
                    return XLRType.AltDeMorgan;
                case "PATTERNPINS":
                    return XLRType.PatternPins;
                case "REVISION":
                    return XLRType.Revision;
                // COMPPINS maps to NumberOfComponentPins rather than to a plain plural, while
                // COMPPIN maps to ComponentPin and ENDCOMPPINS maps to EndComponentPins.
                case "COMPPINS":
                    return XLRType.NumberOfComponentPins;
                case "ENDCOMPPINS":
                    return XLRType.EndComponentPins;
                case "COMPPIN":
                    return XLRType.ComponentPin;
                // COMPDATA and ENDCOMPDATA have their own values, separate from DATA and ENDDATA
                // above.
                case "COMPDATA":
                    return XLRType.CompData;
                case "ENDCOMPDATA":
                    return XLRType.EndCompData;
                case "ATTACHEDSYMBOLS":
                    return XLRType.AttachedSymbols;
                case "ENDATTACHEDSYMBOLS":
                    return XLRType.EndAttachedSymbols;
                case "ATTACHEDSYMBOL":
                    return XLRType.AttachedSymbol;
                case "PADNUM":
                    return XLRType.PadNum;
                case "PINMAP":
                    return XLRType.PinMap;
                case "ENDPINMAP":
                    return XLRType.EndPinMap;
                case "ALTERNATEPATTERN":
                    return XLRType.AlternatePattern;
                case "LAYER":
                    return XLRType.Layer;
                case "LAYERDATA":
                    return XLRType.LayerData;
                case "TEXTSTYLES":
                    return XLRType.TextStyles;
                case "NAME":
                    return XLRType.Name;
                case "LAYERTYPE":
                    return XLRType.LayerType;
                case "BOARDLAYERTYPE":
                    return XLRType.BoardLayerType;
                case "LAYERORDER":
                    return XLRType.LayerOrder;
                case "PINSRENAMED":
                    return XLRType.PinsRenamed;
                case "TEMPLATEDATA":
                    return XLRType.TemplateData;
                case "DELETEDPAD":
                    return XLRType.DeletedPad;
                case "POLYKEEPOUT":
                    return XLRType.PolygonKeepout;
                // The joined and underscored spellings are both accepted and give the same value,
                // so "polykeepout_via" and "POLYKEEPOUTVIA" both return PolygonKeepoutVia.
                // POLYKEEPOUT_COMP has only the underscored form, and "POLYKEEPOUTCOMP" throws.
                case "POLYKEEPOUTVIA":
                    return XLRType.PolygonKeepoutVia;
                case "POLYKEEPOUT_VIA":
                    return XLRType.PolygonKeepoutVia;
                case "POLYKEEPOUT_COMP":
                    return XLRType.PolygonKeepoutComp;
                case "RELATEDFILES":
                    return XLRType.RelatedFiles;
                case "SUPERCOMPONENTS":
                    return XLRType.SuperComponents;
                case "SUPERCOMPONENT":
                    return XLRType.SuperComponent;
                case "ENDSUPERCOMPONENT":
                    return XLRType.EndSuperComponent;
                case "ORIGINALCOMPONENT":
                    return XLRType.OriginalComponent;
                case "REFERENCEDCOMP":
                    return XLRType.ReferencedComponent;
                case "MODELNAME":
                    return XLRType.ModelName;
                case "ALTERNATELOGIC":
                    return XLRType.AlternateLogic;
                case "ENDALTERNATELOGIC":
                    return XLRType.EndAlternateLogic;
                // ALT-prefixed keywords map to values of their own and not to their unprefixed
                // forms: ALTCOMPPIN gives AltComponentPin, not ComponentPin.
                case "ALTCOMPPIN":
                    return XLRType.AltComponentPin;
                case "ALTATTRIBUTE":
                    return XLRType.AltAttribute;
                case "ALTWIZARD":
                    return XLRType.AltWizard;
                case "ALTTEMPLATEDATA":
                    return XLRType.AltTemplateData;
                case "ALTATTACHEDSYMBOL":
                    return XLRType.AltAttachedSymbol;
                case "EDITED":
                    return XLRType.Edited;
                case "ORIGIN":
                    return XLRType.Origin;
                // Any string that is not listed above after upper-casing reaches this branch. The
                // method never returns a default XLRType, and the exception message does not
                // contain the text that failed to match.
                default:
                    throw new InvalidPropertyException("Invalid type string");
            }
        }
    }
}
