/*
 * Gives integer codes to colors and to a few fill and display states, and turns the Web color
 * codes into System.Drawing.Color values. colorInit fills the static table tbl so that each Web
 * code from 0 to 139 is the index of its named framework color, and getColor then reads that
 * table, so colorInit must run before getColor; until then every slot holds the default Color
 * value. The PCB codes use the same integer range with a separate numbering, and getColor does no
 * mapping of its own, so it gives the named framework color only for Web codes. getColorRGB builds
 * a color straight from red, green and blue parts without touching the table.
 */
namespace Builder.Base.Def
{
    /// <summary>
    /// Every member is const or static, so the class holds codes and one shared lookup table but no
    /// instance state.
    /// </summary>
    public class Colors
    {
        // PCB colors
        public const int WHITE = 0;
        /// <summary>
        /// The PCB codes run from 0 to 26 but are not declared in numeric order (BLUE at 5 comes
        /// before CYAN at 3), so callers should rely on the names rather than on the order of this
        /// list.
        /// </summary>
        public const int BLACK = 1;
        public const int BLUE = 5;
        public const int CYAN = 3;
        public const int DARK_GRAY = 4;
        public const int GREEN = 6;
        public const int LIGHT_GRAY = 7;
        public const int MAGENTA = 8;
        public const int ORANGE = 9;
        public const int PINK = 10;
        public const int RED = 11;
        public const int YELLOW = 12;
        /// <summary>
        /// Codes 13 to 26 extend the PCB numbering, with names kept exactly as written; their
        /// values also belong to unrelated Web codes, for example 13 is also BurlyWood.
        /// </summary>
        public const int SteelBlue2 = 13;
        public const int lemonChiffon3 = 14;
        public const int PaleGreen1 = 15;
        public const int SlateBlue1 = 16;
        public const int LightSteelBlue1 = 17;
        public const int turquoise2 = 18;
        public const int gold = 19;
        public const int DarkOliveGreen1 = 20;
        public const int hotPink2 = 21;
        public const int DeepSkyBlue3 = 22;
        public const int firebrick3 = 23;
        public const int orchid2 = 24;
        public const int purple2 = 25;
        public const int aquamarine1 = 26;

        /// <summary>
        /// EMPTY and FILLED form a two-value fill state that reuses 0 and 1, so by value alone an
        /// int holding one of them cannot be told apart from WHITE or BLACK; its meaning comes from
        /// the context the caller uses it in.
        /// </summary>
        public const int EMPTY = 0;
        public const int FILLED = 1;

        /// <summary>
        /// OFF, VISIBLE and GRAY form a three-value display state from 0 to 2; like the fill state
        /// they overlap the color codes, and only letter case keeps GRAY apart from the Web Gray at
        /// 51.
        /// </summary>
        public const int OFF = 0;
        public const int VISIBLE = 1;
        public const int GRAY= 2;

        // Web colors
        public const int White = 0;
        /// <summary>
        /// Web codes run without gaps from White at 0 to YellowGreen at 139, and each one is also
        /// the slot that colorInit writes its framework color to; White and WHITE, or Black (8) and
        /// BLACK (1), are different constants because C# names are case sensitive.
        /// </summary>
        public const int AliceBlue = 1;
        public const int AntiqueWhite = 2;
        public const int Aqua = 3;
        public const int Aquamarine = 4;
        public const int Azure = 5;
        public const int Beige = 6;
        public const int Bisque = 7;
        public const int Black = 8;
        public const int BlanchedAlmond = 9;
        public const int Blue = 10;
        public const int BlueViolet = 11;
        public const int Brown = 12;
        public const int BurlyWood = 13;
        public const int CadetBlue = 14;
        public const int Chartreuse = 15;
        public const int Chocolate = 16;
        public const int Coral = 17;
        public const int CornflowerBlue = 18;
        public const int Cornsilk = 19;
        public const int Crimson = 20;
        public const int Cyan = 21;
        public const int DarkBlue = 22;
        public const int DarkCyan = 23;
        public const int DarkGoldenrod = 24;
        public const int DarkGray = 25;
        public const int DarkGreen = 26;
        public const int DarkKhaki = 27;
        public const int DarkMagenta = 28;
        public const int DarkOliveGreen = 29;
        public const int DarkOrange = 30;
        public const int DarkOrchid = 31;
        public const int DarkRed = 32;
        public const int DarkSalmon = 33;
        public const int DarkSeaGreen = 34;
        public const int DarkSlateBlue = 35;
        public const int DarkSlateGray = 36;
        public const int DarkTurquoise = 37;
        public const int DarkViolet = 38;
        public const int DeepPink = 39;
        public const int DeepSkyBlue = 40;
        public const int DimGray = 41;
        public const int DodgerBlue = 42;
        public const int Firebrick = 43;
        public const int FloralWhite = 44;
        public const int ForestGreen = 45;
        public const int Fuchsia = 46;
        public const int Gainsboro = 47;
        public const int GhostWhite = 48;
        public const int Gold = 49;
        public const int Goldenrod = 50;
        public const int Gray = 51;
        public const int Green = 52;
        public const int GreenYellow = 53;
        public const int Honeydew = 54;
        public const int HotPink = 55;
        public const int IndianRed = 56;
        public const int Indigo = 57;
        public const int Ivory = 58;
        public const int Khaki = 59;
        public const int Lavender = 60;
        public const int LavenderBlush = 61;
        public const int LawnGreen = 62;
        public const int LemonChiffon = 63;
        public const int LightBlue = 64;
        public const int LightCoral = 65;
        public const int LightCyan = 66;
        public const int LightGoldenrodYellow = 67;
        public const int LightGreen = 68;
        public const int LightGray = 69;
        public const int LightPink = 70;
        public const int LightSalmon = 71;
        public const int LightSeaGreen = 72;
        public const int LightSkyBlue = 73;
        public const int LightSlateGray = 74;
        public const int LightSteelBlue = 75;
        public const int LightYellow = 76;
        public const int Lime = 77;
        public const int LimeGreen = 78;
        public const int Linen = 79;
        public const int Magenta = 80;
        public const int Maroon = 81;
        public const int MediumAquamarine = 82;
        public const int MediumBlue = 83;
        public const int MediumOrchid = 84;
        public const int MediumPurple = 85;
        public const int MediumSeaGreen = 86;
        public const int MediumSlateBlue = 87;
        public const int MediumSpringGreen = 88;
        public const int MediumTurquoise = 89;
        public const int MediumVioletRed = 90;
        public const int MidnightBlue = 91;
        public const int MintCream = 92;
        public const int MistyRose = 93;
        public const int Moccasin = 94;
        public const int NavajoWhite = 95;
        public const int Navy = 96;
        public const int OldLace = 97;
        public const int Olive = 98;
        public const int OliveDrab = 99;
        public const int Orange = 100;
        public const int OrangeRed = 101;
        public const int Orchid = 102;
        public const int PaleGoldenrod = 103;
        public const int PaleGreen = 104;
        public const int PaleTurquoise = 105;
        public const int PaleVioletRed = 106;
        public const int PapayaWhip = 107;
        public const int PeachPuff = 108;
        public const int Peru = 109;
        public const int Pink = 110;
        public const int Plum = 111;
        public const int PowderBlue = 112;
        public const int Purple = 113;
        public const int Red = 114;
        public const int RosyBrown = 115;
        public const int RoyalBlue = 116;
        public const int SaddleBrown = 117;
        public const int Salmon = 118;
        public const int SandyBrown = 119;
        public const int SeaGreen = 120;
        public const int SeaShell = 121;
        public const int Sienna = 122;
        public const int Silver = 123;
        public const int SkyBlue = 124;
        public const int SlateBlue = 125;
        public const int SlateGray = 126;
        public const int Snow = 127;
        public const int SpringGreen = 128;
        public const int SteelBlue = 129;
        public const int Tan = 130;
        public const int Teal = 131;
        public const int Thistle = 132;
        public const int Tomato = 133;
        public const int Turquoise = 134;
        public const int Violet = 135;
        public const int Wheat = 136;
        public const int WhiteSmoke = 137;
        public const int Yellow = 138;
        /// <summary>
        /// YellowGreen has the highest code, 139, which is why tbl holds 140 slots; a new Web code
        /// needs a larger table and its own line in colorInit, or getColor on it throws or returns
        /// the default Color.
        /// </summary>
        public const int YellowGreen = 139;

        /// <summary>
        /// Shared lookup from Web code to framework color, one slot per code from 0 to 139; it
        /// holds default Color values until colorInit runs, and because it is static every caller
        /// in the process reads the same table.
        /// </summary>
        private static System.Drawing.Color[] tbl = new System.Drawing.Color[140];
        

        /// <summary>
        /// Builds an opaque color through Color.FromArgb, which sets alpha to 255 and throws
        /// ArgumentException when any part lies outside 0 to 255; for example 255, 165, 0 gives an
        /// orange with alpha 255. It neither reads nor changes tbl.
        /// </summary>
        public static System.Drawing.Color getColorRGB(int r, int g, int b)
        {
            System.Drawing.Color tc;
            tc = System.Drawing.Color.FromArgb(r, g, b);
            return tc;
        }

        /// <summary>
        /// Returns tbl[code] with no range check, so a code below 0 or above 139 throws
        /// IndexOutOfRangeException, and a call made before colorInit yields the default Color
        /// instead of a named one. For example getColor(Red) reads slot 114, which colorInit sets
        /// to Color.Red; a PCB code is read as the Web code with the same number, so RED (11) gives
        /// the BlueViolet entry.
        /// </summary>
        public static System.Drawing.Color getColor(int code)
        {

            return tbl[code];
        }

        /// <summary>
        /// Writes all 140 slots, one assignment per Web code, each to the framework color with the
        /// same name; a second call writes the same values again. The class has no static
        /// constructor that calls it, so it must be called before the first getColor.
        /// </summary>
        public static void colorInit()
        {
            // Slots are indexed through the constant names rather than literal numbers, so a
            // renumbered code carries its color with it; the order of these lines does not matter
            // because each writes a different slot.
            tbl[White] = System.Drawing.Color.White;
            tbl[AliceBlue] = System.Drawing.Color.AliceBlue;
            tbl[AntiqueWhite] = System.Drawing.Color.AntiqueWhite;
            tbl[Aqua] = System.Drawing.Color.Aqua;
            tbl[Aquamarine] = System.Drawing.Color.Aquamarine;
            tbl[Azure] = System.Drawing.Color.Azure;
            tbl[Beige] = System.Drawing.Color.Beige;
            tbl[Bisque] = System.Drawing.Color.Bisque;
            tbl[Black] = System.Drawing.Color.Black;
            tbl[BlanchedAlmond] = System.Drawing.Color.BlanchedAlmond;
            tbl[Blue] = System.Drawing.Color.Blue;
            tbl[BlueViolet] = System.Drawing.Color.BlueViolet;
            tbl[Brown] = System.Drawing.Color.Brown;
            tbl[BurlyWood] = System.Drawing.Color.BurlyWood;
            tbl[CadetBlue] = System.Drawing.Color.CadetBlue;
            tbl[Chartreuse] = System.Drawing.Color.Chartreuse;
            tbl[Chocolate] = System.Drawing.Color.Chocolate;
            tbl[Coral] = System.Drawing.Color.Coral;
            tbl[CornflowerBlue] = System.Drawing.Color.CornflowerBlue;
            tbl[Cornsilk] = System.Drawing.Color.Cornsilk;
            tbl[Crimson] = System.Drawing.Color.Crimson;
            tbl[Cyan] = System.Drawing.Color.Cyan;
            tbl[DarkBlue] = System.Drawing.Color.DarkBlue;
            tbl[DarkCyan] = System.Drawing.Color.DarkCyan;
            tbl[DarkGoldenrod] = System.Drawing.Color.DarkGoldenrod;
            tbl[DarkGray] = System.Drawing.Color.DarkGray;
            tbl[DarkGreen] = System.Drawing.Color.DarkGreen;
            tbl[DarkKhaki] = System.Drawing.Color.DarkKhaki;
            tbl[DarkMagenta] = System.Drawing.Color.DarkMagenta;
            tbl[DarkOliveGreen] = System.Drawing.Color.DarkOliveGreen;
            tbl[DarkOrange] = System.Drawing.Color.DarkOrange;
            tbl[DarkOrchid] = System.Drawing.Color.DarkOrchid;
            tbl[DarkRed] = System.Drawing.Color.DarkRed;
            tbl[DarkSalmon] = System.Drawing.Color.DarkSalmon;
            tbl[DarkSeaGreen] = System.Drawing.Color.DarkSeaGreen;
            tbl[DarkSlateBlue] = System.Drawing.Color.DarkSlateBlue;
            tbl[DarkSlateGray] = System.Drawing.Color.DarkSlateGray;
            tbl[DarkTurquoise] = System.Drawing.Color.DarkTurquoise;
            tbl[DarkViolet] = System.Drawing.Color.DarkViolet;
            tbl[DeepPink] = System.Drawing.Color.DeepPink;
            tbl[DeepSkyBlue] = System.Drawing.Color.DeepSkyBlue;
            tbl[DimGray] = System.Drawing.Color.DimGray;
            tbl[DodgerBlue] = System.Drawing.Color.DodgerBlue;
            tbl[Firebrick] = System.Drawing.Color.Firebrick;
            tbl[FloralWhite] = System.Drawing.Color.FloralWhite;
            tbl[ForestGreen] = System.Drawing.Color.ForestGreen;
            tbl[Fuchsia] = System.Drawing.Color.Fuchsia;
            tbl[Gainsboro] = System.Drawing.Color.Gainsboro;
            tbl[GhostWhite] = System.Drawing.Color.GhostWhite;
            tbl[Gold] = System.Drawing.Color.Gold;
            tbl[Goldenrod] = System.Drawing.Color.Goldenrod;
            // Gray here is Web code 51; the PCB DARK_GRAY (4) and LIGHT_GRAY (7) and the display
            // state GRAY (2) are not keys of this table, and those slots hold whatever Web color
            // has that number.
            tbl[Gray] = System.Drawing.Color.Gray;
            tbl[Green] = System.Drawing.Color.Green;
            tbl[GreenYellow] = System.Drawing.Color.GreenYellow;
            tbl[Honeydew] = System.Drawing.Color.Honeydew;
            tbl[HotPink] = System.Drawing.Color.HotPink;
            tbl[IndianRed] = System.Drawing.Color.IndianRed;
            tbl[Indigo] = System.Drawing.Color.Indigo;
            tbl[Ivory] = System.Drawing.Color.Ivory;
            tbl[Khaki] = System.Drawing.Color.Khaki;
            tbl[Lavender] = System.Drawing.Color.Lavender;
            tbl[LavenderBlush] = System.Drawing.Color.LavenderBlush;
            tbl[LawnGreen] = System.Drawing.Color.LawnGreen;
            tbl[LemonChiffon] = System.Drawing.Color.LemonChiffon;
            tbl[LightBlue] = System.Drawing.Color.LightBlue;
            tbl[LightCoral] = System.Drawing.Color.LightCoral;
            tbl[LightCyan] = System.Drawing.Color.LightCyan;
            tbl[LightGoldenrodYellow] = System.Drawing.Color.LightGoldenrodYellow;
            tbl[LightGreen] = System.Drawing.Color.LightGreen;
            tbl[LightGray] = System.Drawing.Color.LightGray;
            tbl[LightPink] = System.Drawing.Color.LightPink;
            tbl[LightSalmon] = System.Drawing.Color.LightSalmon;
            tbl[LightSeaGreen] = System.Drawing.Color.LightSeaGreen;
            tbl[LightSkyBlue] = System.Drawing.Color.LightSkyBlue;
            tbl[LightSlateGray] = System.Drawing.Color.LightSlateGray;
            tbl[LightSteelBlue] = System.Drawing.Color.LightSteelBlue;
            tbl[LightYellow] = System.Drawing.Color.LightYellow;
            tbl[Lime] = System.Drawing.Color.Lime;
            tbl[LimeGreen] = System.Drawing.Color.LimeGreen;
            tbl[Linen] = System.Drawing.Color.Linen;
            tbl[Magenta] = System.Drawing.Color.Magenta;
            tbl[Maroon] = System.Drawing.Color.Maroon;
            tbl[MediumAquamarine] = System.Drawing.Color.MediumAquamarine;
            tbl[MediumBlue] = System.Drawing.Color.MediumBlue;
            tbl[MediumOrchid] = System.Drawing.Color.MediumOrchid;
            tbl[MediumPurple] = System.Drawing.Color.MediumPurple;
            tbl[MediumSeaGreen] = System.Drawing.Color.MediumSeaGreen;
            tbl[MediumSlateBlue] = System.Drawing.Color.MediumSlateBlue;
            tbl[MediumSpringGreen] = System.Drawing.Color.MediumSpringGreen;
            tbl[MediumTurquoise] = System.Drawing.Color.MediumTurquoise;
            tbl[MediumVioletRed] = System.Drawing.Color.MediumVioletRed;
            tbl[MidnightBlue] = System.Drawing.Color.MidnightBlue;
            tbl[MintCream] = System.Drawing.Color.MintCream;
            tbl[MistyRose] = System.Drawing.Color.MistyRose;
            tbl[Moccasin] = System.Drawing.Color.Moccasin;
            tbl[NavajoWhite] = System.Drawing.Color.NavajoWhite;
            tbl[Navy] = System.Drawing.Color.Navy;
            tbl[OldLace] = System.Drawing.Color.OldLace;
            tbl[Olive] = System.Drawing.Color.Olive;
            tbl[OliveDrab] = System.Drawing.Color.OliveDrab;
            tbl[Orange] = System.Drawing.Color.Orange;
            tbl[OrangeRed] = System.Drawing.Color.OrangeRed;
            tbl[Orchid] = System.Drawing.Color.Orchid;
            tbl[PaleGoldenrod] = System.Drawing.Color.PaleGoldenrod;
            tbl[PaleGreen] = System.Drawing.Color.PaleGreen;
            tbl[PaleTurquoise] = System.Drawing.Color.PaleTurquoise;
            tbl[PaleVioletRed] = System.Drawing.Color.PaleVioletRed;
            tbl[PapayaWhip] = System.Drawing.Color.PapayaWhip;
            tbl[PeachPuff] = System.Drawing.Color.PeachPuff;
            tbl[Peru] = System.Drawing.Color.Peru;
            tbl[Pink] = System.Drawing.Color.Pink;
            tbl[Plum] = System.Drawing.Color.Plum;
            tbl[PowderBlue] = System.Drawing.Color.PowderBlue;
            tbl[Purple] = System.Drawing.Color.Purple;
            tbl[Red] = System.Drawing.Color.Red;
            tbl[RosyBrown] = System.Drawing.Color.RosyBrown;
            tbl[RoyalBlue] = System.Drawing.Color.RoyalBlue;
            tbl[SaddleBrown] = System.Drawing.Color.SaddleBrown;
            tbl[Salmon] = System.Drawing.Color.Salmon;
            tbl[SandyBrown] = System.Drawing.Color.SandyBrown;
            tbl[SeaGreen] = System.Drawing.Color.SeaGreen;
            tbl[SeaShell] = System.Drawing.Color.SeaShell;
            tbl[Sienna] = System.Drawing.Color.Sienna;
            tbl[Silver] = System.Drawing.Color.Silver;
            tbl[SkyBlue] = System.Drawing.Color.SkyBlue;
            tbl[SlateBlue] = System.Drawing.Color.SlateBlue;
            tbl[SlateGray] = System.Drawing.Color.SlateGray;
            tbl[Snow] = System.Drawing.Color.Snow;
            tbl[SpringGreen] = System.Drawing.Color.SpringGreen;
            tbl[SteelBlue] = System.Drawing.Color.SteelBlue;
            tbl[Tan] = System.Drawing.Color.Tan;
            tbl[Teal] = System.Drawing.Color.Teal;
            tbl[Thistle] = System.Drawing.Color.Thistle;
            tbl[Tomato] = System.Drawing.Color.Tomato;
            tbl[Turquoise] = System.Drawing.Color.Turquoise;
            tbl[Violet] = System.Drawing.Color.Violet;
            tbl[Wheat] = System.Drawing.Color.Wheat;
            tbl[WhiteSmoke] = System.Drawing.Color.WhiteSmoke;
            tbl[Yellow] = System.Drawing.Color.Yellow;
            // YellowGreen, code 139, fills the last slot, so once this line has run no slot of tbl
            // still holds its default value.
            tbl[YellowGreen] = System.Drawing.Color.YellowGreen;
        }

    }
}
