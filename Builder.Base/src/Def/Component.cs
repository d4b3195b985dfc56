/*
 * Gives the component type names the integer codes 1 to 56 and converts between a name and its
 * code in both directions. The string-to-int getCode matches only the start of the text, so a name
 * followed by extra characters still resolves to its type, while the int-to-string getCode gives
 * back only the bare name. Code 0 and the empty string stand for no match in both directions.
 */
namespace Builder.Base.Def
{
    /// <summary>
    /// Each code from 1 to 56 has exactly one name and both getCode methods cover all 56, so
    /// getCode(getCode(n)) returns n for each of them.
    /// </summary>
    public class Component
    {
        /// <summary>
        /// Codes start at 1, so 0 is free to mean no match; both getCode methods use 0 or the empty
        /// string for that case.
        /// </summary>
        public const int BGAS = 1;
        public const int BGA = 2;
        public const int CAPCAV = 3;
        public const int CAPCAF = 4;
        public const int CAPCP = 5;
        public const int CAPCWR = 6;
        public const int CAPC = 7;
        public const int CAPM = 8;
        public const int CAPMP = 9;
        public const int CAPAE = 10;
        public const int CGA = 11;
        public const int DIOC = 12;
        public const int DIOM = 13;
        public const int DIOMELF = 14;
        public const int INDC = 15;
        public const int INDM = 16;
        public const int INDP = 17;
        public const int INDCAV = 18;
        public const int INDCAF = 19;
        public const int LGA = 20;
        public const int OSCSC = 21;
        public const int OSCJ = 22;
        public const int OSCL = 23;
        public const int OSCCC = 24;
        public const int PLCC = 25;
        public const int PLCCS = 26;
        public const int BQFP = 27;
        public const int BQFPC = 28;
        public const int QFP = 29;
        public const int SQFP = 30;
        public const int TQFP = 31;
        public const int TSQFP = 32;
        public const int CQFP = 33;
        public const int QFN = 34;
        public const int PQFN = 35;
        public const int LCC = 36;
        public const int LCCS = 37;
        public const int RESC = 38;
        public const int RESMELF = 39;
        public const int RESCAV = 40;
        public const int RESCAXE = 41;
        public const int RESCAF = 42;
        public const int RESM = 43;
        public const int SOJ = 44;
        public const int SSOP = 45;
        public const int SOIP = 46;
        public const int SOIC = 47;
        public const int TSSOP = 48;
        public const int TSOP = 49;
        public const int SON = 50;
        public const int PSON = 51;
        public const int SOD = 52;
        public const int SOP = 53;
        public const int SOT = 54;
        /// <summary>
        /// TO is tested last in the string-to-int getCode, so any text that begins with TO and
        /// matches no earlier prefix, for example "TO220", maps to 55.
        /// </summary>
        public const int TO = 55;
        /// <summary>
        /// LEDC has the highest code, 56, but both getCode methods test it next to LGA rather than
        /// last; that position changes no result, because no other name in the lists starts with
        /// LEDC and LEDC starts with none of the names tested before it.
        /// </summary>
        public const int LEDC = 56;

        /// <summary>
        /// Tests the prefixes in a fixed order and returns the first match, so any text after the
        /// prefix is ignored: "BGA256" fails BGAS, matches BGA and gives 2. The comparison is case
        /// sensitive, so lowercase text falls through to 0, and text that matches no prefix also
        /// gives 0, the same result as the empty string.
        /// </summary>
        public static int getCode(string code)
        {
            // Each longer name is tested before any shorter name that is a prefix of it (BGAS
            // before BGA, CAPMP before CAPM, DIOMELF before DIOM, RESCAV, RESCAXE and RESCAF
            // before RESC); swapping such a pair would send "BGAS100" to BGA. Codes 1 to 9 are
            // returned as literals. A null code passes this empty-string test and then throws
            // NullReferenceException at the first StartsWith.
            if (code == "") return 0;
            else if (code.StartsWith("BGAS")) return 1;
            else if (code.StartsWith("BGA")) return 2;
            else if (code.StartsWith("CAPCAV")) return 3;
            else if (code.StartsWith("CAPCAF")) return 4;
            else if (code.StartsWith("CAPCP")) return 5;
            else if (code.StartsWith("CAPCWR")) return 6;
            else if (code.StartsWith("CAPC")) return 7;
            else if (code.StartsWith("CAPMP")) return 9;
            else if (code.StartsWith("CAPM")) return 8;
            else if (code.StartsWith("CAPAE")) return CAPAE;
            else if (code.StartsWith("CGA")) return CGA;
            else if (code.StartsWith("DIOC")) return DIOC;
            else if (code.StartsWith("DIOMELF")) return DIOMELF;
            else if (code.StartsWith("DIOM")) return DIOM;
            else if (code.StartsWith("INDCAV")) return INDCAV;
            else if (code.StartsWith("INDCAF")) return INDCAF;
            else if (code.StartsWith("INDC")) return INDC;
            else if (code.StartsWith("INDM")) return INDM;
            else if (code.StartsWith("INDP")) return INDP;
            else if (code.StartsWith("LGA")) return LGA;
            else if (code.StartsWith("LEDC")) return LEDC;
            else if (code.StartsWith("OSCSC")) return OSCSC;
            else if (code.StartsWith("OSCJ")) return OSCJ;
            else if (code.StartsWith("OSCL")) return OSCL;
            else if (code.StartsWith("OSCCC")) return OSCCC;
            else if (code.StartsWith("PLCCS")) return PLCCS;
            else if (code.StartsWith("PLCC")) return PLCC;
            else if (code.StartsWith("BQFPC")) return BQFPC;
            else if (code.StartsWith("BQFP")) return BQFP;
            else if (code.StartsWith("QFP")) return QFP;
            else if (code.StartsWith("SQFP")) return SQFP;
            else if (code.StartsWith("TQFP")) return TQFP;
            else if (code.StartsWith("TSQFP")) return TSQFP;
            else if (code.StartsWith("CQFP")) return CQFP;
            else if (code.StartsWith("QFN")) return QFN;
            else if (code.StartsWith("PQFN")) return PQFN;
            else if (code.StartsWith("LCCS")) return LCCS;
            else if (code.StartsWith("LCC")) return LCC;
            else if (code.StartsWith("RESMELF")) return RESMELF;
            else if (code.StartsWith("RESCAV")) return RESCAV;
            else if (code.StartsWith("RESCAXE")) return RESCAXE;
            else if (code.StartsWith("RESCAF")) return RESCAF;
            else if (code.StartsWith("RESC")) return RESC;
            else if (code.StartsWith("RESM")) return RESM;
            else if (code.StartsWith("SOP")) return SOP;
            else if (code.StartsWith("SOJ")) return SOJ;
            else if (code.StartsWith("SSOP")) return SSOP;
            else if (code.StartsWith("SOIP")) return SOIP;
            else if (code.StartsWith("SOIC")) return SOIC;
            else if (code.StartsWith("TSSOP")) return TSSOP;
            else if (code.StartsWith("TSOP")) return TSOP;
            else if (code.StartsWith("SON")) return SON;
            else if (code.StartsWith("PSON")) return PSON;
            else if (code.StartsWith("SOD")) return SOD;
            else if (code.StartsWith("SOT")) return SOT;
            else if (code.StartsWith("TO")) return TO;
            else return 0;
        }

        /// <summary>
        /// Compares the code with each constant in turn and returns the bare name; order does not
        /// matter here because every code is distinct, and any value outside 1 to 56, including 0
        /// and negatives, returns the empty string.
        /// </summary>
        public static string getCode(int code)
        {
            // Codes 1 to 9 are compared as literals, while the rest use the constants, in both
            // getCode methods; renumbering BGAS through CAPMP means editing those literals too, or
            // the two directions stop agreeing.
            if (code == 1) return "BGAS";
            else if (code == 2) return "BGA";
            else if (code == 3) return "CAPCAV";
            else if (code == 4) return "CAPCAF";
            else if (code == 5) return "CAPCP";
            else if (code == 6) return "CAPCWR";
            else if (code == 7) return "CAPC";
            else if (code == 8) return "CAPM";
            else if (code == 9) return "CAPMP";
            else if (code == CAPAE) return "CAPAE";
            else if (code == CGA) return "CGA";
            else if (code == DIOC) return "DIOC";
            else if (code == DIOM) return "DIOM";
            else if (code == DIOMELF) return "DIOMELF";
            else if (code == INDC) return "INDC";
            else if (code == INDM) return "INDM";
            else if (code == INDP) return "INDP";
            else if (code == INDCAV) return "INDCAV";
            else if (code == INDCAF) return "INDCAF";
            else if (code == LGA) return "LGA";
            else if (code == LEDC) return "LEDC";
            else if (code == OSCSC) return "OSCSC";
            else if (code == OSCJ) return "OSCJ";
            else if (code == OSCL) return "OSCL";
            else if (code == OSCCC) return "OSCCC";
            else if (code == PLCC) return "PLCC";
            else if (code == PLCCS) return "PLCCS";
            else if (code == BQFP) return "BQFP";
            else if (code == BQFPC) return "BQFPC";
            else if (code == QFP) return "QFP";
            else if (code == SQFP) return "SQFP";
            else if (code == TQFP) return "TQFP";
            else if (code == TSQFP) return "TSQFP";
            else if (code == CQFP) return "CQFP";
            else if (code == QFN) return "QFN";
            else if (code == PQFN) return "PQFN";
            else if (code == LCC) return "LCC";
            else if (code == LCCS) return "LCCS";
            else if (code == RESC) return "RESC";
            else if (code == RESMELF) return "RESMELF";
            else if (code == RESCAV) return "RESCAV";
            else if (code == RESCAXE) return "RESCAXE";
            else if (code == RESCAF) return "RESCAF";
            else if (code == RESM) return "RESM";
            else if (code == SOJ) return "SOJ";
            else if (code == SOP) return "SOP";
            else if (code == SSOP) return "SSOP";
            else if (code == SOIC) return "SOIC";
            else if (code == SOIP) return "SOIP";
            else if (code == TSSOP) return "TSSOP";
            else if (code == TSOP) return "TSOP";
            else if (code == SON) return "SON";
            else if (code == PSON) return "PSON";
            else if (code == SOD) return "SOD";
            else if (code == SOT) return "SOT";
            else if (code == TO) return "TO";
            else return "";
        }

    }
}
