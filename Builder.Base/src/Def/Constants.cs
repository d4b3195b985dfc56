/*
 * Converts between the text names found in library data, the small integer codes this library
 * stores, and the characters or System.Drawing values that other code needs for fills, text
 * anchors, labels, layers, libraries, pads and pins. Most classes pair a block of constants with a
 * string-to-int lookup and a mirror int-to-string lookup. Both run chains of exact comparisons and
 * return a fixed default when nothing matches. The defaults of each pair differ, so an
 * unrecognised value can turn into a different, valid one after a round trip. Nothing here keeps
 * state, so the methods can be called in any order. The pin-direction helpers also guess a
 * direction from loose free text, by prefix rules or by keyword scoring.
 */
using System;
using System.Drawing.Drawing2D;

namespace Builder.Base.Def
{
    /// <summary>
    /// Codes 0 to 41 follow the order of the System.Drawing hatch patterns with the twelve Percent
    /// patterns left out, so a code here is not the same number as the HatchStyle value of the same
    /// name; getHatchStyle(int) does that conversion. Min (42) and Max (43) are ordinary codes of
    /// this class and do not equal HatchStyle.Min or HatchStyle.Max.
    /// </summary>
    public class Hatch
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;
        public const int ForwardDiagonal = 2;
        public const int BackwardDiagonal = 3;
        public const int Cross = 4;
        public const int DiagonalCross = 5;
        public const int LightDownwardDiagonal = 6;
        public const int LightUpwardDiagonal = 7;
        public const int DarkDownwardDiagonal = 8;
        public const int DarkUpwardDiagonal = 9;
        public const int WideDownwardDiagonal = 10;
        public const int WideUpwardDiagonal = 11;
        public const int LightVertical = 12;
        public const int LightHorizontal = 13;
        public const int NarrowVertical = 14;
        public const int NarrowHorizontal = 15;
        public const int DarkVertical = 16;
        public const int DarkHorizontal = 17;
        public const int DashedDownwardDiagonal = 18;
        public const int DashedUpwardDiagonal = 19;
        public const int DashedHorizontal = 20;
        public const int DashedVertical = 21;
        public const int SmallConfetti = 22;
        public const int LargeConfetti = 23;
        public const int ZigZag = 24;
        public const int Wave = 25;
        public const int DiagonalBrick = 26;
        public const int HorizontalBrick = 27;
        public const int Weave = 28;
        public const int Plaid = 29;
        public const int Divot = 30;
        public const int DottedGrid = 31;
        public const int DottedDiamond = 32;
        public const int Shingle = 33;
        public const int Trellis = 34;
        public const int Sphere = 35;
        public const int SmallGrid = 36;
        public const int SmallCheckerBoard = 37;
        public const int LargeCheckerBoard = 38;
        public const int OutlinedDiamond = 39;
        public const int SolidDiamond = 40;
        public const int LargeGrid = 41;
        public const int Min = 42;
        public const int Max = 43;

        /// <summary>
        /// A separate set of fill-kind codes that reuses the values 0 to 2, so an int alone does
        /// not say whether it is a fill kind or a hatch code.
        /// </summary>
        public const int EMPTY = 0;
        public const int SOLID = 1;
        public const int HATCH = 2;

        /// <summary>
        /// Matching is exact and case-sensitive, so "Solid", null or any other text all fall
        /// through to EMPTY, which cannot be told apart from a real "empty".
        /// </summary>
        public static int getFillCode(string code)
        {
            if (code == "empty")
                return EMPTY;
            else if (code == "solid")
                return SOLID;
            else if (code == "hatch")
                return HATCH;
            return EMPTY;
        }

        /// <summary>
        /// The branches for codes 6 to 40 use this class's own constants only as numbers, and the
        /// result is always the code plus 12, which steps over the enum's Percent styles. For
        /// example, code 6 returns (HatchStyle)18, which is HatchStyle.LightDownwardDiagonal, and
        /// code 40 returns (HatchStyle)(43 + 9) = 52, which is HatchStyle.SolidDiamond. Reading the
        /// names on the right-hand side as pattern names is misleading; only their values matter.
        /// </summary>
        public static HatchStyle getHatchStyle(int code)
        {
            // Codes 0 to 5 line up one to one with the enum, from Horizontal through
            // DiagonalCross, so these branches can name the enum members directly.
            if (code == 0)
                return HatchStyle.Horizontal;
            else if (code == 1)
                return HatchStyle.Vertical;
            else if (code == 2)
                return HatchStyle.ForwardDiagonal;
            else if (code == 3)
                return HatchStyle.BackwardDiagonal;
            else if (code == 4)
                return HatchStyle.Cross;
            else if (code == 5)
                return HatchStyle.DiagonalCross;
            else if (code == 6)
                return (HatchStyle)DashedDownwardDiagonal;
            else if (code == 7)
                return (HatchStyle)DashedUpwardDiagonal;
            else if (code == 8)
                return (HatchStyle)DashedHorizontal;
            else if (code == 9)
                return (HatchStyle)DashedVertical;
            else if (code == WideDownwardDiagonal)
                return (HatchStyle)SmallConfetti;
            else if (code == WideUpwardDiagonal)
                return (HatchStyle)LargeConfetti;
            else if (code == LightVertical)
                return (HatchStyle)ZigZag;
            else if (code == LightHorizontal)
                return (HatchStyle)Wave;
            else if (code == NarrowVertical)
                return (HatchStyle)DiagonalBrick;
            else if (code == NarrowHorizontal)
                return (HatchStyle)HorizontalBrick;
            else if (code == DarkVertical)
                return (HatchStyle)Weave;
            else if (code == DarkHorizontal)
                return (HatchStyle)Plaid;
            else if (code == DashedDownwardDiagonal)
                return (HatchStyle)Divot;
            else if (code == DashedUpwardDiagonal)
                return (HatchStyle)DottedGrid;
            else if (code == DashedHorizontal)
                return (HatchStyle)DottedDiamond;
            else if (code == DashedVertical)
                return (HatchStyle)Shingle;
            else if (code == SmallConfetti)
                return (HatchStyle)Trellis;
            else if (code == LargeConfetti)
                return (HatchStyle)Sphere;
            else if (code == ZigZag)
                return (HatchStyle)SmallGrid;
            else if (code == Wave)
                return (HatchStyle)SmallCheckerBoard;
            else if (code == DiagonalBrick)
                return (HatchStyle)LargeCheckerBoard;
            else if (code == HorizontalBrick)
                return (HatchStyle)OutlinedDiamond;
            else if (code == Weave)
                return (HatchStyle)SolidDiamond;
            else if (code == Plaid)
                return (HatchStyle)LargeGrid;
            else if (code == Divot)
                return (HatchStyle)Min;
            else if (code == DottedGrid)
                return (HatchStyle)Max;
            else if (code == DottedDiamond)
                return (HatchStyle)(Max + 1);
            else if (code == Shingle)
                return (HatchStyle)(Max + 2);
            else if (code == Trellis)
                return (HatchStyle)(Max + 3);
            else if (code == Sphere)
                return (HatchStyle)(Max + 4);
            else if (code == SmallGrid)
                return (HatchStyle)(Max + 5);
            else if (code == SmallCheckerBoard)
                return (HatchStyle)(Max + 6);
            else if (code == LargeCheckerBoard)
                return (HatchStyle)(Max + 7);
            else if (code == OutlinedDiamond)
                return (HatchStyle)(Max + 8);
            else if (code == SolidDiamond)
                return (HatchStyle)(Max + 9);
            else if (code == LargeGrid)
                return HatchStyle.Cross;
            else if (code == Min)
                return HatchStyle.Horizontal;
            else if (code == Max)
                return HatchStyle.Cross;
            // LargeGrid (41) and Max (43) give Cross, which has the same enum value as
            // HatchStyle.LargeGrid. Min (42) and any code outside 0 to 43, including negatives,
            // give Horizontal.
            return HatchStyle.Horizontal;
        }

        /// <summary>
        /// The accepted names are the constant names, matched case-sensitively, so "horizontal",
        /// null or unknown text return Horizontal (0), the same result as a real "Horizontal". The
        /// result is a code of this class, not a HatchStyle: "Wave" gives 25 while HatchStyle.Wave
        /// is 37, so pass it through getHatchStyle(int) before drawing with it.
        /// </summary>
        public static int getHatchStyle(string code)
        {
            if (code == "Horizontal")
                return Horizontal;
            else if (code == "Vertical")
                return Vertical;
            else if (code == "ForwardDiagonal")
                return ForwardDiagonal;
            else if (code == "BackwardDiagonal")
                return BackwardDiagonal;
            else if (code == "Cross")
                return Cross;
            else if (code == "DiagonalCross")
                return DiagonalCross;
            else if (code == "LightDownwardDiagonal")
                return LightDownwardDiagonal;
            else if (code == "LightUpwardDiagonal")
                return LightUpwardDiagonal;
            else if (code == "DarkDownwardDiagonal")
                return DarkDownwardDiagonal;
            else if (code == "DarkUpwardDiagonal")
                return DarkUpwardDiagonal;
            else if (code == "WideDownwardDiagonal")
                return WideDownwardDiagonal;
            else if (code == "WideUpwardDiagonal")
                return WideUpwardDiagonal;
            else if (code == "LightVertical")
                return LightVertical;
            else if (code == "LightHorizontal")
                return LightHorizontal;
            else if (code == "NarrowVertical")
                return NarrowVertical;
            else if (code == "NarrowHorizontal")
                return NarrowHorizontal;
            else if (code == "DarkVertical")
                return DarkVertical;
            else if (code == "DarkHorizontal")
                return DarkHorizontal;
            else if (code == "DashedDownwardDiagonal")
                return DashedDownwardDiagonal;
            else if (code == "DashedUpwardDiagonal")
                return DashedUpwardDiagonal;
            else if (code == "DashedHorizontal")
                return DashedHorizontal;
            else if (code == "DashedVertical")
                return DashedVertical;
            else if (code == "SmallConfetti")
                return SmallConfetti;
            else if (code == "LargeConfetti")
                return LargeConfetti;
            else if (code == "ZigZag")
                return ZigZag;
            else if (code == "Wave")
                return Wave;
            else if (code == "DiagonalBrick")
                return DiagonalBrick;
            else if (code == "HorizontalBrick")
                return HorizontalBrick;
            else if (code == "Weave")
                return Weave;
            else if (code == "Plaid")
                return Plaid;
            else if (code == "Divot")
                return Divot;
            else if (code == "DottedGrid")
                return DottedGrid;
            else if (code == "DottedDiamond")
                return DottedDiamond;
            else if (code == "Shingle")
                return Shingle;
            else if (code == "Trellis")
                return Trellis;
            else if (code == "Sphere")
                return Sphere;
            else if (code == "SmallGrid")
                return SmallGrid;
            else if (code == "SmallCheckerBoard")
                return SmallCheckerBoard;
            else if (code == "LargeCheckerBoard")
                return LargeCheckerBoard;
            else if (code == "OutlinedDiamond")
                return OutlinedDiamond;
            else if (code == "SolidDiamond")
                return SolidDiamond;
            else if (code == "LargeGrid")
                return LargeGrid;
            else if (code == "Min")
                return Min;
            else if (code == "Max")
                return Max;
            return Horizontal;
        }
    }

    /// <summary>
    /// Produces single-character codes: a collapsing flag, a calculator setting letter chosen by
    /// NOMINAL, MAXIMUM or MINIMUM, and a pad shape letter.
    /// </summary>
    public class IPCCodes
    {
        public const int NOMINAL = 0;
        public const int MAXIMUM = 1;
        public const int MINIMUM = 2;

        /// <summary>
        /// Only the two lower-case words are recognised; null, other casing or unknown text yield
        /// 'C', so a missing value is treated exactly like "collapsing".
        /// </summary>
        public static char getCollapsingCode(string value)
        {
            if (value == "collapsing")
                return 'C';
            else if (value == "noncollapsing")
                return 'N';
            return 'C';
        }

        /// <summary>
        /// Only the three constant values above have a letter; any other code returns a space
        /// character, which callers can test for instead of a letter.
        /// </summary>
        public static char getCalculatorSettings(int code)
        {
            if (code == 0)
                return 'N'; // nominal
            else if (code == 1)
                return 'M';//maximum
            else if (code == 2)
                return 'L';//minimum
            return ' ';
        }

        /// <summary>
        /// The shape comes from the pad stack but the size comes from the package. A Pad_Shape of
        /// exactly "Circle" gives 'C' whatever the lead sizes; otherwise the result is 'S' when the
        /// package's Lead_Size_X equals Lead_Size_Y and 'R' when they differ. pPadStack is always
        /// read, while pPack is read only when the shape is not "Circle". The size test uses ==, so
        /// any difference at all gives 'R'.
        /// </summary>
        public static char getPadShapeCode(Builder.Base.db.dbPack pPack, Builder.Base.db.dbPadStack pPadStack)
        {
            if (pPadStack.Pad_Shape == "Circle")
                return 'C';
            else if (pPack.Lead_Size_X == pPack.Lead_Size_Y)
                return 'S';
            else
                return 'R';
        }
    }

    /// <summary>
    /// Nine anchor positions form a 3-by-3 grid numbered row by row from the bottom: value = 3 ×
    /// row + column, with rows lower, center, upper and columns left, center, right. For example,
    /// UPPERCENTER is 3 × 2 + 1 = 7. CALCULATE and NONE sit outside the grid.
    /// </summary>
    public class Justify
    {
        public const int LOWERLEFT = 0;
        public const int LOWERCENTER = 1;
        public const int LOWERRIGHT = 2;
        public const int CENTERLEFT = 3;
        public const int CENTERCENTER = 4;
        public const int CENTERRIGHT = 5;
        public const int UPPERLEFT = 6;
        public const int UPPERCENTER = 7;
        public const int UPPERRIGHT = 8;
        public const int CALCULATE = 9;
        public const int NONE = 10;

        /// <summary>
        /// Exact match on the constant names. Null and unknown text return LOWERLEFT, so an
        /// unrecognised name cannot be told apart from "LOWERLEFT".
        /// </summary>
        public static int getCode(string code)
        {
            if (code == "LOWERLEFT")
                return LOWERLEFT;
            else if (code == "LOWERCENTER")
                return LOWERCENTER;
            else if (code == "LOWERRIGHT")
                return LOWERRIGHT;
            else if (code == "CENTERLEFT")
                return CENTERLEFT;
            else if (code == "CENTERCENTER")
                return CENTERCENTER;
            else if (code == "CENTERRIGHT")
                return CENTERRIGHT;
            else if (code == "UPPERLEFT")
                return UPPERLEFT;
            else if (code == "UPPERCENTER")
                return UPPERCENTER;
            else if (code == "UPPERRIGHT")
                return UPPERRIGHT;
            else if (code == "CALCULATE")
                return CALCULATE;
            else if (code == "NONE")
                return NONE;
            return LOWERLEFT;
        }

        /// <summary>
        /// Codes outside 0 to 10 come back as "LOWERLEFT", so sending the result back through
        /// getCode(string) gives 0 rather than the original number.
        /// </summary>
        public static string getCode(int code)
        {
            if (code == LOWERLEFT)
                return "LOWERLEFT";
            else if (code == LOWERCENTER)
                return "LOWERCENTER";
            else if (code == LOWERRIGHT)
                return "LOWERRIGHT";
            else if (code == CENTERLEFT)
                return "CENTERLEFT";
            else if (code == CENTERCENTER)
                return "CENTERCENTER";
            else if (code == CENTERRIGHT)
                return "CENTERRIGHT";
            else if (code == UPPERLEFT)
                return "UPPERLEFT";
            else if (code == UPPERCENTER)
                return "UPPERCENTER";
            else if (code == UPPERRIGHT)
                return "UPPERRIGHT";
            else if (code == CALCULATE)
                return "CALCULATE";
            else if (code == NONE)
                return "NONE";
            return "LOWERLEFT" ;
        }

        /// <summary>
        /// Mirrors a grid position through the center cell, swapping lower with upper and left with
        /// right at the same time. For grid codes 0 to 8 the result equals 8 minus the code:
        /// LOWERLEFT (0) becomes UPPERRIGHT (8), and CENTERLEFT (3) becomes CENTERRIGHT (5).
        /// CENTERCENTER (4) maps to itself, and applying the method twice restores the input.
        /// </summary>
        public static int getAdjustedJustify(int justify)
        {
            // Starting from the input is what lets CENTERCENTER, CALCULATE, NONE and any other
            // value that reaches no case come back unchanged.
            int result = justify;
            switch (justify)
            {
                case Justify.LOWERLEFT:
                    result = Justify.UPPERRIGHT;
                    break;
                case Justify.LOWERRIGHT:
                    result = Justify.UPPERLEFT;
                    break;
                case Justify.LOWERCENTER:
                    result = Justify.UPPERCENTER;
                    break;
                case Justify.UPPERLEFT:
                    result = Justify.LOWERRIGHT;
                    break;
                case Justify.UPPERRIGHT:
                    result = Justify.LOWERLEFT;
                    break;
                case Justify.UPPERCENTER:
                    result = Justify.LOWERCENTER;
                    break;
                case Justify.CENTERLEFT:
                    result = Justify.CENTERRIGHT;
                    break;
                case Justify.CENTERRIGHT:
                    result = Justify.CENTERLEFT;
                    break;
            }
            return result;
        }
    }

    /// <summary>
    /// UNKNOWN and USER share the value 0, so they cannot be told apart. Many codes, among them
    /// POWER, GROUND, the PIN_ codes, VALUE, DATE, ROOM and CHECKED_PROPERTY, have no name in
    /// either lookup. Converting them to text therefore yields "User", and reading that back gives
    /// 0.
    /// </summary>
    public class LabelType
    {
        public const int UNKNOWN = 0;
        public const int USER = 0;
        public const int REFERENCE_DESIGNATOR = 1;
        public const int PART_NAME = 2;
        public const int HETERO = 4;
        public const int HETERO_NAME = 5;
        public const int LABEL = 6;
        public const int SIGNAL = 10;
        public const int POWER = 11;
        public const int GROUND = 12;
        public const int PIN_NAME = 20;
        public const int PIN_NUMBER = 21;
        public const int PIN_DIRECTION = 22;
        public const int SYM_PARTNUM = 30;
        public const int SYM_MFG_PARTNUM = 31;
        public const int SYM_DISTY_PARTNUM = 32;
        public const int SYM_MFG = 33;
        public const int SYM_DISTY = 34;
        public const int SYM_CATEGORY = 35;
        public const int SYM_FAMILY = 36;
        public const int SYM_DESC = 37;
        public const int SYM_ADDRESS = 38;
        public const int LP_NAME = 40;
        public const int LP_LIBRARY = 41;
        public const int LP_JEDEC_NAME = 42;
        public const int LP_DESCR = 43;
        public const int LP_MFG = 44;
        public const int LP_MFG_PKG_CODE = 45;
        public const int LP_MFG_PKG_DESC = 46;
        public const int LP_ADDRESS = 47;
        public const int VALUE = 50;
        public const int TOLERANCE = 51;
        public const int VOLTAGE = 52;
        public const int DATE = 53;
        public const int USER_NAME = 54;
        public const int ROOM = 61;
        public const int BODY = 62;
        public const int PIN_TEXT = 70;
        public const int SECTION_TEXT = 71;
        public const int CHECKED_PROPERTY = 100;

        /// <summary>
        /// Translates keyword names, for example "Ref_Des" to REFERENCE_DESIGNATOR (1) and
        /// "Pack_Mfg_Code" to LP_MFG_PKG_CODE (45). The match is exact, and "User", null and
        /// unknown text all give USER (0).
        /// </summary>
        public static int getCode(string code)
        {
            if (code == "User")
                return USER;
            else if (code == "Ref_Des")
                return REFERENCE_DESIGNATOR;
            else if (code == "Part_Name")
                return PART_NAME;
            else if (code == "Hetero")
                return HETERO;
            else if (code == "Hetero_Name")
                return HETERO_NAME;
            else if (code == "Label")
                return LABEL;
            else if (code == "Signal")
                return SIGNAL;
            else if (code == "Part_Num")
                return SYM_PARTNUM;
            else if (code == "Mfg_Part_Num")
                return SYM_MFG_PARTNUM;
            else if (code == "Disty_Part_Num")
                return SYM_DISTY_PARTNUM;
            else if (code == "Manufacturer")
                return SYM_MFG;
            else if (code == "Distributor")
                return SYM_DISTY;
            else if (code == "Category")
                return SYM_CATEGORY;
            else if (code == "Family")
                return SYM_FAMILY;
            else if (code == "Description")
                return SYM_DESC;
            else if (code == "Address")
                return SYM_ADDRESS;
            else if (code == "Pack_Name")
                return LP_NAME;
            else if (code == "Pack_Library")
                return LP_LIBRARY;
            else if (code == "Pack_JedecName")
                return LP_JEDEC_NAME;
            else if (code == "Pack_Description")
                return LP_DESCR;
            else if (code == "Pack_Manuf")
                return LP_MFG;
            else if (code == "Pack_Mfg_Code")
                return LP_MFG_PKG_CODE;
            else if (code == "Pack_Mfg_Desc")
                return LP_MFG_PKG_DESC;
            else if (code == "Pack_Address")
                return LP_ADDRESS;
            else if (code == "Section_Text")
                return SECTION_TEXT;
            return USER;
        }

        /// <summary>
        /// The explicit branches cover the same 24 names as getCode(string) other than "User".
        /// "User" is reached only by falling through, for 0 and for every code with no name here,
        /// so each named code round-trips and every unnamed one collapses to 0.
        /// </summary>
        public static string getCode(int code)
        {
            if (code == REFERENCE_DESIGNATOR)
                return "Ref_Des";
            else if (code == PART_NAME)
                return "Part_Name";
            else if (code == HETERO)
                return "Hetero";
            else if (code == HETERO_NAME)
                return "Hetero_Name";
            else if (code == LABEL)
                return "Label";
            else if (code == SIGNAL)
                return "Signal";
            else if (code == SYM_PARTNUM)
                return "Part_Num";
            else if (code == SYM_MFG_PARTNUM)
                return "Mfg_Part_Num";
            else if (code == SYM_DISTY_PARTNUM)
                return "Disty_Part_Num";
            else if (code == SYM_MFG)
                return "Manufacturer";
            else if (code == SYM_DISTY)
                return "Distributor";
            else if (code == SYM_CATEGORY)
                return "Category";
            else if (code == SYM_FAMILY)
                return "Family";
            else if (code == SYM_DESC)
                return "Description";
            else if (code == SYM_ADDRESS)
                return "Address";
            else if (code == LP_NAME)
                return "Pack_Name";
            else if (code == LP_LIBRARY)
                return "Pack_Library";
            else if (code == LP_JEDEC_NAME)
                return "Pack_JedecName";
            else if (code == LP_DESCR)
                return "Pack_Description";
            else if (code == LP_MFG)
                return "Pack_Manuf";
            else if (code == LP_MFG_PKG_CODE)
                return "Pack_Mfg_Code";
            else if (code == LP_MFG_PKG_DESC)
                return "Pack_Mfg_Desc";
            else if (code == LP_ADDRESS)
                return "Pack_Address";
            else if (code == SECTION_TEXT)
                return "Section_Text";
            return "User";
        }
    }

    /// <summary>
    /// Layer names as string constants. Each value equals its identifier except SCRATCH1 to
    /// SCRATCH8, whose values are lower case ("scratch1"), so text from data must be compared with
    /// the value, not with the identifier's spelling. Pad, keepout, both masks, silk, assembly and
    /// Dfa layers have top and bottom forms; pad, antipad, thermal and keepout also have an inner
    /// form, while courtyard and No_Probe have only a top form.
    /// </summary>
    public class Layer
    {
        public const string pad_top = "pad_top";
        public const string pad_inner = "pad_inner";
        public const string antipad_inner = "antipad_inner";
        public const string thermal_inner = "thermal_inner";
        public const string pad_bottom = "pad_bottom";

        public const string solder_mask_top = "solder_mask_top";
        public const string solder_mask_bottom = "solder_mask_bottom";
        public const string paste_mask_top = "paste_mask_top";
        public const string paste_mask_bottom = "paste_mask_bottom";

        public const string silk_top = "silk_top";
        public const string silk_bottom = "silk_bottom";

        public const string assy_top = "assy_top";
        public const string assy_bottom = "assy_bottom";

        public const string courtyard_top = "courtyard_top";

        public const string keepout_top = "keepout_top";
        public const string keepout_inner = "keepout_inner";
        public const string keepout_bottom = "keepout_bottom";

        public const string component = "component";

        // documentation layers
        public const string dimension = "dimension";

        public const string comp_dimension = "comp_dimension";

        public const string land_dimension = "land_dimension";

        public const string DRC = "DRC";

        public const string SCRATCH1 = "scratch1";
        public const string SCRATCH2 = "scratch2";
        public const string SCRATCH3 = "scratch3";
        public const string SCRATCH4 = "scratch4";
        public const string SCRATCH5 = "scratch5";
        public const string SCRATCH6 = "scratch6";
        public const string SCRATCH7 = "scratch7";
        public const string SCRATCH8 = "scratch8";

        public const string No_Probe_Top = "No_Probe_Top";

        public const string Dfa_Bound_Top = "Dfa_Bound_Top";
        public const string Dfa_Bound_Bottom = "Dfa_Bound_Bottom";

        public const string comp_body = "comp_body";
        public const string comp_pin = "comp_pin";
    }

    public class LayerPurpose
    {
        public const int UNKNOWN = 0;
        public const int KEEPOUT = 1;
        public const int DRAFTING = 2;

        /// <summary>
        /// The explicit null test returns the same UNKNOWN that the equality tests would give
        /// anyway, so null, "" and unknown text all map to 0.
        /// </summary>
        public static int getCode(string code)
        {
            if (code is null)
                return UNKNOWN;
            else if (code == "keepout")
                return KEEPOUT;
            else if (code == "drafting")
                return DRAFTING;
            return UNKNOWN;
        }

        /// <summary>
        /// UNKNOWN and any other value give an empty string, which getCode(string) reads back as
        /// UNKNOWN, so 0 round-trips.
        /// </summary>
        public static string getCode(int code)
        {
            if (code == KEEPOUT)
                return "keepout";
            else if (code == DRAFTING)
                return "drafting";
            return "";
        }


    }

    /// <summary>
    /// The values are not in declaration order: SESSION (12) and DEFAULT (11) are listed first.
    /// Only SYMBOL, PACKAGE, DESIGN, TIMING, DEFAULT and SESSION have names. FPGA, DISTY, COMP,
    /// CIP_PORTAL, PLB and PADSTACK convert to "" and then back to 0, a value that no constant here
    /// holds.
    /// </summary>
    public class LibraryType
    {
        public const int SESSION = 12;
        public const int DEFAULT = 11;
        public const int SYMBOL = 1;
        public const int PACKAGE = 2;
        public const int FPGA = 3;
        public const int DISTY = 4;
        public const int COMP = 5;
        public const int CIP_PORTAL = 6;
        public const int PLB = 7;
        public const int DESIGN = 8;
        public const int PADSTACK = 9;
        public const int TIMING = 10;

        /// <summary>
        /// Only exact lower-case names are accepted. The leading "" test returns the same 0 as the
        /// fall-through, so it only skips the remaining comparisons; null and unknown text also
        /// give 0.
        /// </summary>
        public static int getCode(string name)
        {
            if (name == "")
                return 0;
            else if (name == "symbol")
                return SYMBOL;
            else if (name == "package")
                return PACKAGE;
            else if (name == "design")
                return DESIGN;
            else if (name == "timing")
                return TIMING;
            else if (name == "default")
                return DEFAULT;
            else if (name == "session")
                return SESSION;
            return 0;
        }

        /// <summary>
        /// 0 and every unnamed kind give "", which getCode(string) maps back to 0.
        /// </summary>
        public static string getCode(int name)
        {
            if (name == SYMBOL)
                return "symbol";
            else if (name == PACKAGE)
                return "package";
            else if (name == DESIGN)
                return "design";
            else if (name == TIMING)
                return "timing";
            else if (name == DEFAULT)
                return "default";
            else if (name == SESSION)
                return "session";
            return "";
        }
    }

    /// <summary>
    /// Eight style codes from 20 to 27 with display names, plus a chooser that picks a short or
    /// full style from a small code and a grid value, and a converter from a numeric view name to a
    /// single letter.
    /// </summary>
    public class DratatiaCapture
    {
        public const int CLOCK = 20;
        public const int DOT = 21;
        public const int DOT_CLOCK = 22;
        public const int Line = 23;
        public const int SHORT_CLOCK = 24;
        public const int SHORT_DOT = 25;
        public const int SHORT_DOT_CLOCK = 26;
        public const int SHORT = 27;

        /// <summary>
        /// Names must match exactly, including the spaces and the hyphen in "Dot-Clock". An unknown
        /// name gives 0, which lies outside the 20 to 27 range.
        /// </summary>
        public static int getDratatiaCode(string code)
        {
            if (code == "Clock")
                return CLOCK;
            else if (code == "Dot")
                return DOT;
            else if (code == "Dot-Clock")
                return DOT_CLOCK;
            else if (code == "Line")
                return Line;
            else if (code == "Short Clock")
                return SHORT_CLOCK;
            else if (code == "Short Dot")
                return SHORT_DOT;
            else if (code == "Short Dot Clock")
                return SHORT_DOT_CLOCK;
            else if (code == "Short")
                return SHORT;
            return 0;
        }

        /// <summary>
        /// Any code outside 20 to 27 becomes "Line", including the 0 returned for an unknown name,
        /// so an unrecognised name round-trips to Line (23).
        /// </summary>
        public static string getDratatiaCode(int code)
        {
            if (code == CLOCK)
                return "Clock";
            else if (code == DOT)
                return "Dot";
            else if (code == DOT_CLOCK)
                return "Dot-Clock";
            else if (code == Line)
                return "Line";
            else if (code == SHORT_CLOCK)
                return "Short Clock";
            else if (code == SHORT_DOT)
                return "Short Dot";
            else if (code == SHORT_DOT_CLOCK)
                return "Short Dot Clock";
            else if (code == SHORT)
                return "Short";
            return "Line";
        }

        /// <summary>
        /// The code argument is a small input value, not one of the 20 to 27 codes. Only 1 and 3
        /// change the outcome; every other value gets the default. For example, getCode(3, 1) gives
        /// "Short Clock", getCode(3, 10) gives "Clock", and getCode(5, 10) gives "Line". Every
        /// possible result is a name that getDratatiaCode(string) accepts.
        /// </summary>
        public static string getCode(int code, int grid)
        {
            string result;
            //grid: mils
            if (grid <= 1)
            {
                // Grid values of zero or below also take this short-name branch, not just 1.
                if (code == 1)
                    result = "Short Dot";
                else if (code == 4)
                    result = "Short";
                else if (code == 5)
                    result = "Short";
                else if (code == 2)
                    result = "Short";
                else if (code == 3)
                    result = "Short Clock";
                else if (code == 6)
                    result = "Short";
                else
                    result = "Short";
            }
            else
            {
                // Same split as the short branch, with the full names "Dot", "Clock" and the
                // default "Line".
                if (code == 1)
                    result = "Dot";
                else if (code == 4)
                    result = "Line";
                else if (code == 5)
                    result = "Line";
                else if (code == 2)
                    result = "Line";
                else if (code == 3)
                    result = "Clock";
                else if (code == 6)
                    result = "Line";
                else
                    result = "Line";
            }

            return result;
        }

        /// <summary>
        /// Turns a view number into one letter: views 1 to 26 give 'A' to 'Z', and higher views
        /// restart in lower case, so 27 gives 'a' and 52 gives 'z'. Text that Extract.isNumeric
        /// rejects returns "A", the same as view 1. Values outside 1 to 52 give non-letters: 0
        /// gives '@' and 53 gives '{'.
        /// </summary>
        public static string getFractureCode(string viewName)
        {
            if (!Builder.Base.Utils.Extract.isNumeric(viewName))
                return "A";
            // Convert.ToInt32 throws for text that is not a whole 32-bit number, such as a decimal
            // or an out-of-range value, if such text gets past the check above.
            int view = Convert.ToInt32(viewName);
            int offset = 0;
            char start = 'A';
            // SHORT_DOT_CLOCK is used here only for its value 26, the number of upper-case
            // letters. The offset is counted from 27 so that view 27 lands on 'a'.
            if (view > SHORT_DOT_CLOCK)
            {
                start = 'a';
                offset = view - SHORT_DOT_CLOCK - 1;
            }
            else
                offset = view - 1;

            // Adding an int to a char yields the int code point, which is cast back to a char. For
            // example, view 3 gives 'A' (65) + 2 = 67, which is 'C'.
            int mod = start + offset;
            return ((char)(mod)).ToString();
        }
    }

    public class PadShape
    {
        public const int RECTANGLE = 1;
        public const int OBLONG = 2;
        public const int DSHAPE = 3;
        public const int ROUNDED_RECTANGLE = 4;
        public const int CHAMFERED_RECTANGLE = 5;
        public const int CIRCLE = 6;
        public const int CUSTOM = 7;
        public const int COMPLEX = 8;
        public const int SQUARE = 9;
        public const int OBLONG_SLOTTED = 10;

        /// <summary>
        /// Unknown codes, including 0, give an empty string. ROUNDED_RECTANGLE and
        /// CHAMFERED_RECTANGLE are written as "Round_Rectangle" and "Chamfered", not under their
        /// constant names.
        /// </summary>
        public static string getCode(int code)
        {
            if (code == OBLONG)
                return "Oblong";
            else if (code == OBLONG_SLOTTED)
                return "Oblong_Slotted";
            else if (code == RECTANGLE)
                return "Rectangle";
            else if (code ==  DSHAPE)
                return "DShape";
            else if (code == ROUNDED_RECTANGLE)
                return "Round_Rectangle";
            else if (code == CHAMFERED_RECTANGLE)
                return "Chamfered";
            else if (code == CIRCLE)
                return "Circle";
            else if (code == CUSTOM)
                return "Custom";
            else if (code == COMPLEX)
                return "Complex";
            else if (code == SQUARE)
                return "Square";
            return "";
        }

        /// <summary>
        /// Accepts "D-Shape" as well as "DShape", but getCode(int) writes only "DShape", so a round
        /// trip drops the hyphen. Unknown text and null give 0, which no constant here holds.
        /// </summary>
        public static int getCode(string code)
        {
            if (code == "Oblong_Slotted")
                return OBLONG_SLOTTED;
            else if (code == "Oblong")
                return OBLONG;
            else if (code == "Rectangle")
                return RECTANGLE;
            else if (code == "DShape")
                return DSHAPE;
            else if (code == "D-Shape")
                return DSHAPE;
            else if (code == "Round_Rectangle")
                return ROUNDED_RECTANGLE;
            else if (code == "Chamfered")
                return CHAMFERED_RECTANGLE;
            else if (code == "Circle")
                return CIRCLE;
            else if (code == "Custom")
                return CUSTOM;
            else if (code == "Complex")
                return COMPLEX;
            else if (code == "Square")
                return SQUARE;
            return 0;
        }
    }

    /// <summary>
    /// Pad kinds keyed by descriptive names. Text conversion is prefix-based in one direction and
    /// exact in the other.
    /// </summary>
    public class PadType
    {
        public const int AREA_ARRAY = 1;
        public const int NO_LEAD = 2;
        public const int J_LEADED = 3;
        public const int GULLWING_LEAD = 4;
        public const int POST_LEAD = 5;
        public const int AREA_SHAPE = 6;
        public const int HEADER = 7;
        public const int HEADER_SM = 8;
        public const int THERMAL = 9;
        public const int THERMAL_WITH_PASTE = 10;
        public const int THERMAL_WITH_VIA = 11;
        public const int VIA = 12;

        /// <summary>
        /// Matches by prefix, so text may carry a suffix: "Header SMC 2x5" gives HEADER_SM. Order
        /// matters where names share a start: "Header SMC" is tested before "Header", and the two
        /// longer thermal names before "Thermal Pad"; otherwise the shorter prefix would catch them
        /// first. A null name throws when StartsWith is called, and unmatched text gives 0.
        /// </summary>
        public static int getCode(string name)
        {
            if (name.StartsWith("Area Array"))
                return AREA_ARRAY;
            else if (name.StartsWith("No Lead"))
                return NO_LEAD;
            else if (name.StartsWith("J Leaded"))
                return J_LEADED;
            else if (name.StartsWith("Gull Wing"))
                return GULLWING_LEAD;
            else if (name.StartsWith("ThruHole"))
                return POST_LEAD;
            else if (name.StartsWith("Area Shape"))
                return AREA_SHAPE;
            else if (name.StartsWith("Header SMC"))
                return HEADER_SM;
            else if (name.StartsWith("Header"))
                return HEADER;
            else if (name.StartsWith("Thermal Pad with Paste Array"))
                return THERMAL_WITH_PASTE;
            else if (name.StartsWith("Thermal Pad with Via Array"))
                return THERMAL_WITH_VIA;
            else if (name.StartsWith("Thermal Pad"))
                return THERMAL;
            else if (name.StartsWith("Via"))
                return VIA;
            return 0;
        }

        /// <summary>
        /// The returned strings are exactly the prefixes getCode(string) tests, so every named code
        /// round-trips; 0 and unknown values give "".
        /// </summary>
        public static string getCode(int name)
        {
            if (name == AREA_ARRAY)
                return "Area Array";
            else if (name == AREA_SHAPE)
                return "Area Shape";
            else if (name == NO_LEAD)
                return "No Lead";
            else if (name == J_LEADED)
                return "J Leaded";
            else if (name == GULLWING_LEAD)
                return "Gull Wing";
            else if (name == POST_LEAD)
                return "ThruHole";
            else if (name == HEADER)
                return "Header";
            else if (name == HEADER_SM)
                return "Header SMC";
            else if (name == THERMAL)
                return "Thermal Pad";
            else if (name == THERMAL_WITH_PASTE)
                return "Thermal Pad with Paste Array";
            else if (name == THERMAL_WITH_VIA)
                return "Thermal Pad with Via Array";
            else if (name == VIA)
                return "Via";
            return "";
        }
    }

    /// <summary>
    /// Only converts codes to text. UNKNOWN, PAGE_BORDER and any other unlisted value give an empty
    /// string.
    /// </summary>
    public class PartType
    {
        public const int UNKNOWN = 0;
        public const int SYMBOL = 1;
        public const int MACRO = 2;
        public const int OFFSHEET_PORT = 3;
        public const int HIERARCHY_PORT = 4;
        public const int POWER = 5;
        public const int PAGE_BORDER = 6;
        public static string getCode(int code)
        {
            if (code == SYMBOL)
                return "Symbol";
            else if (code == MACRO)
                return "Macro";
            else if (code == OFFSHEET_PORT)
                return "Offsheet";
            else if (code == HIERARCHY_PORT)
                return "Hierarchical";
            else if (code == POWER)
                return "Power";
            else if (code == POWER)
                return "Ground";
            return "";
        }
    }

    /// <summary>
    /// Twelve direction codes from 0 to 11 with four ways in: exact names in getCode, loose prefix
    /// rules in getPinDirectionFromStrg, whole-word synonyms with a -1 result in getPinDirection,
    /// and keyword scoring over free text in deriveDirectionFromString.
    /// </summary>
    public class PinDirection
    {
        public const int UNSPEC = 0;
        public const int INPUT = 1;
        public const int INPUTOUTPUT = 2;
        public const int OUTPUT = 3;
        public const int POWER = 4;
        public const int GROUND = 5;
        public const int TRISTATE = 6;
        public const int OPEN_COLLECTOR = 7;
        public const int OPEN_EMITTER = 8;
        public const int PASSIVE = 9;
        public const int NO_CONNECT = 10;
        public const int ANALOG = 11;

        /// <summary>
        /// Accepts the names getCode(int) writes, except that "Open collector" and "Open Emitter"
        /// both map to TRISTATE, so OPEN_COLLECTOR (7) and OPEN_EMITTER (8) come back as 6 after a
        /// round trip. "UNSPEC" is not listed but reaches 0 through the fall-through, as do null,
        /// "" and unknown text.
        /// </summary>
        public static int getCode(string code)
        {
            if (code is null)
                return UNSPEC;
            else if (code == "")
                return UNSPEC;
            else if (code == "Input")
                return INPUT;
            else if (code == "Bidir")
                return INPUTOUTPUT;
            else if (code == "Output")
                return OUTPUT;
            else if (code == "Power")
                return POWER;
            else if (code == "Ground")
                return GROUND;
            else if (code == "Tristate")
                return TRISTATE;
            else if (code == "Open collector")
                return TRISTATE;
            else if (code == "Open Emitter")
                return TRISTATE;
            else if (code == "NC")
                return NO_CONNECT;
            else if (code == "Passive")
                return PASSIVE;
            else if (code == "Analog")
                return ANALOG;
            // unknown input
            return 0;
        }

        /// <summary>
        /// Every code from 0 to 11 has its own name here; values outside that range read as
        /// "UNSPEC".
        /// </summary>
        public static string getCode(int code)
        {
            if (code == UNSPEC)
                return "UNSPEC";
            else if (code == INPUT)
                return "Input";
            else if (code == INPUTOUTPUT)
                return "Bidir";
            else if (code == OUTPUT)
                return "Output";
            else if (code == POWER)
                return "Power";
            else if (code == GROUND)
                return "Ground";
            else if (code == TRISTATE)
                return "Tristate";
            else if (code == OPEN_COLLECTOR)
                return "Open collector";
            else if (code == OPEN_EMITTER)
                return "Open Emitter";
            else if (code == NO_CONNECT)
                return "NC";
            else if (code == PASSIVE)
                return "Passive";
            else if (code == ANALOG)
                return "Analog";
            return "UNSPEC";
        }

        /// <summary>
        /// Runs the text through StringUtils.normalizeString, lower-cases it, then tests mostly
        /// prefixes, so branch order decides overlapping words. "in" and "inout" are exact tests
        /// ahead of the "i" prefix, and "io" and the "i/o" spellings also come before it. Any text
        /// starting with "g" is GROUND. "input" reaches INPUT through the "i" prefix. "passive" is
        /// kept off the "p" rule for POWER by the "pas" exclusion and reaches PASSIVE further down.
        /// Text starting "pow" or "pwr" is already POWER through that earlier "p" rule.
        /// </summary>
        public static int getPinDirectionFromStrg(string direction)
        {
            string act_direction = Builder.Base.Utils.StringUtils.normalizeString(direction);
            act_direction = act_direction.ToLower();

            if (act_direction == "in")
                return INPUT;
            else if (act_direction == "inout")
                return INPUTOUTPUT;
            else if (act_direction == "out")
                return OUTPUT;
            else if (act_direction.StartsWith("unknown"))
                return UNSPEC;
            else if (act_direction.StartsWith("supply"))
                return POWER;
            else if (act_direction.StartsWith("g"))
                return GROUND;
            else if (act_direction.StartsWith("p") && !act_direction.StartsWith("pas"))
                return POWER;
            else if (act_direction.StartsWith("io"))
                return INPUTOUTPUT;
            else if (act_direction.StartsWith("i/o"))
                return INPUTOUTPUT;
            else if (act_direction.StartsWith("i /o"))
                return INPUTOUTPUT;
            else if (act_direction.StartsWith("i/ o"))
                return INPUTOUTPUT;
            else if (act_direction.StartsWith("i"))
                return INPUT;
            else if (act_direction.StartsWith("o"))
                return OUTPUT;
            else if (act_direction.StartsWith("b"))
                return INPUTOUTPUT;
            else if (act_direction.StartsWith("pas"))
                return PASSIVE;
            else if (act_direction.StartsWith("pow"))
                return POWER;
            else if (act_direction.StartsWith("pwr"))
                return POWER;
            else if (act_direction.StartsWith("vdd"))
                return POWER;
            else if (act_direction.StartsWith("vcc"))
                return POWER;
            else if (act_direction.StartsWith("vss"))
                return GROUND;
            else if (act_direction.StartsWith("nc"))
                return NO_CONNECT;
            else if (act_direction.StartsWith("n/a"))
                return NO_CONNECT;
            else if (act_direction.StartsWith("tri"))
                return TRISTATE;
            else if (act_direction.StartsWith("3-state"))
                return TRISTATE;
            else if (act_direction.StartsWith("analog"))
                return ANALOG;
            else if (act_direction == "unspec")
                return UNSPEC;
            else if (act_direction == "-")
                return NO_CONNECT;
            else if (act_direction == "~")
                return NO_CONNECT;
            else if (act_direction.StartsWith("unused"))
                return NO_CONNECT;

            return UNSPEC;
        }

        /// <summary>
        /// Matches whole words only, after lower-casing. Null, empty and unrecognised text return
        /// -1, so callers can tell "not understood" apart from UNSPEC (0), which "unknown" and
        /// "unspec" return. As in getCode(string), "open collector" and "open emitter" give
        /// TRISTATE.
        /// </summary>
        public static int getPinDirection(string direction)
        {
            if (direction is null || direction.Length == 0)
                return -1;
            string act_direction = direction.ToLower();
            if (act_direction == "in" || act_direction == "input" || act_direction == "i")
                return INPUT;
            else if (act_direction == "out" || act_direction == "output" || act_direction == "o")
                return OUTPUT;
            else if (act_direction == "inout" || act_direction == "i/o" || act_direction == "bidir")
                return INPUTOUTPUT;
            else if (act_direction == "supply" || act_direction == "power")
                return POWER;
            else if (act_direction == "ground" || act_direction == "gnd")
                return GROUND;
            else if (act_direction == "~" || act_direction == "nc")
                return NO_CONNECT;
            else if (act_direction == "unknown")
                return UNSPEC;
            else if (act_direction == "tristate" || act_direction == "open collector" || act_direction == "open emitter")
                return TRISTATE;
            else if (act_direction == "passive")
                return PASSIVE;
            else if (act_direction == "analog")
                return ANALOG;
            else if (act_direction == "unspec")
                return UNSPEC;
            return -1;
        }

        /// <summary>
        /// Picks one direction from keyword counts by a fixed priority. Any tristate hit wins, then
        /// ground, power and no-connect in that order, whatever the other counts are. Only then are
        /// input and output compared, and each needs a strict majority over the other and over
        /// bidir. Otherwise any positive input and output together, or any bidir hit, gives
        /// INPUTOUTPUT. For example, input 1, output 0, bidir 2 fails both majority tests and the
        /// pair test, so bidir makes it INPUTOUTPUT. All zeros give UNSPEC.
        /// </summary>
        private static int scoreTheDirection(int input, int output, int bidir, int tristate, int gnd, int power, int noconnect)
        {
            if (tristate > 0)
                return TRISTATE;
            else if (gnd > 0)
                return GROUND;
            else if (power > 0)
                return POWER;
            else if (noconnect > 0)
                return NO_CONNECT;
            else if (input > 0 && input > output && input > bidir)
                return INPUT;
            else if (output > 0 && output > input && output > bidir)
                return OUTPUT;
            else if (input > 0 && output > 0)
                return INPUTOUTPUT;
            else if (bidir > 0)
                return INPUTOUTPUT;
            else
                return UNSPEC;
        }

        /// <summary>
        /// Guesses a direction from free text such as a pin description. Each word is lower-cased,
        /// counted for several categories by substring tests, and the counts go to
        /// scoreTheDirection. Because Contains is used, one word can score more than once: "input"
        /// adds 2 to input (via "input" and "in"), "output" adds 2 to output, and "inout" adds 1 to
        /// each, which comes out as INPUTOUTPUT. A null argument throws at Split.
        /// </summary>
        public static int deriveDirectionFromString(string direction)
        {
            // Space, slash, brackets, hyphen, dot and comma all separate words, and empty pieces
            // are dropped, so text made only of separators leaves no words.
            string[] arr = direction.Split(new char[] { ' ', '/', '(', ')','-','.',',' }, StringSplitOptions.RemoveEmptyEntries);
            int length = arr.Length;
            int result = 0;
            // With no words the counters are never built and the result stays 0, which is UNSPEC.
            if (length > 0)
            {
                int input = 0;
                int output = 0;
                int bidir = 0;
                int tristate = 0;
                int gnd = 0;
                int power = 0;
                int noconnect = 0;

                for (int ix = 0; ix < arr.Length; ix++)
                {
                    string word = arr[ix].ToLower();
                    string nextWord = "";
                    // nextWord stays "" for the last word, so the look-ahead below never reads
                    // past the end of the array.
                    if (ix < arr.Length - 1)
                        nextWord = arr[ix + 1].ToLower();

                    if (word.Contains("input"))
                        input++;
                    // Reset, select and drive words count toward input, each adding 1 just like a
                    // plain input word.
                    if (word.Contains("reset"))
                        input++;
                    if (word.Contains("select"))
                        input++;
                    if (word.Contains("drive"))
                        input++;
                    // The "in" test also fires inside longer words such as "pin" or "line", adding
                    // 1 to input for each.
                    if (word.Contains("in"))
                        input++;

                    if (word.Contains("output"))
                        output++;
                    // A word containing "dual" counts toward output.
                    if (word.Contains("dual"))
                        output++;
                    if (word.Contains("out"))
                        output++;

                    if (word.Contains("bidir"))
                        bidir++;
                    // "io" is also found inside words such as "function" or "selection".
                    // "selection" therefore adds 1 to both input (through "select") and bidir.
                    if (word.Contains("io"))
                        bidir++;

                    if (word.Contains("tristate"))
                        tristate++;

                    // can be wrong
                    if (word.Contains("power"))
                        power++;
                    if (word.Contains("supply"))
                        power++;

                    if (word.Contains("ground"))
                        gnd++;
                    if (word.Contains("gnd"))
                        gnd++;

                    // Supply-rail words feed the power and ground counts. Since scoreTheDirection
                    // checks those before input and output, one such word decides the result.
                    if (word.Contains("vdd"))
                        power++;
                    if (word.Contains("vcc"))
                        power++;
                    if (word.Contains("vss"))
                        gnd++;
                    if (word.Contains("vpp"))
                        power++;
                    if (word.Contains("vref"))
                        input+=3;

                    // Clock and reference words add 3 rather than 1, so a single one outweighs an
                    // output word. For example, "Clock Output" gives input 3 and output 2, so the
                    // result is INPUT.
                    if (word.Contains("clock"))
                        input += 3;
                    if (word.Contains("clk"))
                        input += 3;

                    // Exact equality for "nc" and "noconnect" keeps the "nc" inside words such as
                    // "sync" or "func" from counting as no-connect.
                    if (word == "nc")
                        noconnect++;
                    if (word == "noconnect")
                        noconnect++;
                    if (word.Contains("nopad"))
                        noconnect++;
                    if (word.Contains("unconnected"))
                        noconnect++;
                    
                    // After "I/O" is split on the slash into "i" and "o", neither word scores
                    // alone; this look-ahead adds the bidir hit that turns the text into
                    // INPUTOUTPUT.
                    if (word == "i" && nextWord == "o")
                        bidir++;
                }
                // Reached only when at least one word exists. The counts are used once and
                // dropped, and no state is kept between calls.
                result = scoreTheDirection(input, output, bidir, tristate, gnd, power, noconnect);
            }
            return result;
        }
    }
}
