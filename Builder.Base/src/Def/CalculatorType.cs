/*
 * Defines integer codes for package calculator families and converts them to and from their
 * upper-case short names. rtnCalculatorTypeFromStrg turns an exact name into a code and
 * rtnCalculatorType turns a code back into the same name, with DB_CONNECTOR spelled "DB" in both
 * directions. Input that matches nothing falls back to 0 when parsing and to an empty string when
 * formatting, and GENERIC has no name in either direction.
 */
using System;

namespace Builder.Base.Def
{
    public class CalculatorType
    {
        /// <summary>
        /// GENERIC is 200, outside both the consecutive run 1–43 and the SOT23 group at 100–102;
        /// neither conversion method mentions it, so rtnCalculatorType(GENERIC) returns an empty
        /// string and no string parses to it.
        /// </summary>
        public const int GENERIC = 200;
        public const int QFN = 1;
        public const int BGA = 2;
        public const int PLCC = 3;
        public const int QFP = 4;
        public const int CGA = 5;
        public const int SOJ = 6;
        public const int CHIP = 7;
        public const int SOP = 8;
        public const int CHIPARRAY = 9;
        public const int LCC = 10;
        public const int LGA = 11;
        public const int CAPAE = 12;
        public const int CFP = 13;
        public const int DIP = 14;
        public const int SHDR = 15;
        public const int DB_CONNECTOR = 16;
        public const int CQFP = 17;
        public const int SOIC = 18;
        public const int SON = 19;
        public const int SOD = 20;
        public const int SOT = 21;
        public const int TO = 22;
        public const int XTAL = 23;
        public const int SOTFL = 24;
        public const int SODFL = 25;
        public const int DFN = 26;
        public const int MLD = 27;
        public const int DIOSC = 28;
        public const int OSCSC = 29;
        public const int OSCCC = 30;
        public const int CHIPARRAY_CONCAVE = 31;
        public const int MELF = 32;
        public const int CIRCONN = 33;
        public const int MILDTL = 34;
        public const int DMICRO = 35;
        public const int ZIF_SM = 36;
        public const int ZIF_TH = 37;
        public const int DRQFN = 38;
        public const int QFNV = 39;
        public const int AXIAL = 40;
        public const int RADIAL = 41;
        public const int TOC = 42;
        public const int TO_220 = 43;
        /// <summary>
        /// SOT23, SOT223 and SOT143 form a separate block starting at 100, so their values do not
        /// sit next to SOT (21).
        /// </summary>
        public const int SOT23 = 100;
        public const int SOT223 = 101;
        public const int SOT143 = 102;



        /// <summary>
        /// Compares the whole string exactly and case-sensitively, so "qfn" or "QFN " returns 0 and
        /// "SOT23" returns SOT23 rather than SOT; the order of the tests therefore never changes
        /// the result. The 0 for an unknown name matches none of the constants, so callers can test
        /// for it, and a null name also reaches that 0 without an exception.
        /// </summary>
        public static int rtnCalculatorTypeFromStrg(String name)
        {
            if (name == "QFN")
                return QFN;

            if (name == "DRQFN")
                return DRQFN;

            if (name == "BGA")
                return BGA;

            if (name == "PLCC")
                return PLCC;

            if (name == "QFP")
                return QFP;

            if (name == "CGA")
                return CGA;

            if (name == "SOJ")
                return SOJ;

            if (name == "CHIPARRAY")
                return CHIPARRAY;

            if (name == "CHIP")
                return CHIP;

            if (name == "SOP")
                return SOP;

            if (name == "LCC")
                return LCC;

            if (name == "LGA")
                return LGA;

            if (name == "CAPAE")
                return CAPAE;

            if (name == "CFP")
                return CFP;

            if (name == "DIP")
                return DIP;

            if (name == "SHDR")
                return SHDR;

            // "DB" is the only short name that differs from its constant's name; rtnCalculatorType
            // writes DB_CONNECTOR back as "DB".
            if (name == "DB")
                return DB_CONNECTOR;

            if (name == "CQFP")
                return CQFP;

            if (name == "SOIC")
                return SOIC;

            if (name == "SON")
                return SON;

            if (name == "SOD")
                return SOD;

            if (name == "SOT")
                return SOT;

            if (name == "SOT23")
                return SOT23;

            if (name == "SOT223")
                return SOT223;

            if (name == "SOT143")
                return SOT143;

            if (name == "TO")
                return TO;

            if (name == "TOC")
                return TOC;

            if (name == "XTAL")
                return XTAL;

            if (name == "SOTFL")
                return SOTFL;

            if (name == "SODFL")
                return SODFL;

            if (name == "DFN")
                return DFN;

            if (name == "MLD")
                return MLD;

            if (name == "DIOSC")
                return DIOSC;

            if (name == "OSCSC")
                return OSCSC;

            if (name == "OSCCC")
                return OSCCC;

            // Names with underscores, such as CHIPARRAY_CONCAVE, ZIF_SM, ZIF_TH and TO_220, must
            // include the underscore; "TO220" or "TO-220" gives 0.
            if (name == "CHIPARRAY_CONCAVE")
                return CHIPARRAY_CONCAVE;

            if (name == "MELF")
                return MELF;

            if (name == "CIRCONN")
                return CIRCONN;

            if (name == "MILDTL")
                return MILDTL;

            if (name == "DMICRO")
                return DMICRO;

            if (name == "ZIF_SM")
                return ZIF_SM;

            if (name == "ZIF_TH")
                return ZIF_TH;

            if (name == "QFNV")
                return QFNV;

            if (name == "AXIAL")
                return AXIAL;

            if (name == "RADIAL")
                return RADIAL;

            if (name == "TO_220")
                return TO_220;

            // Example: "GENERIC" reaches this line and yields 0, not 200.
            return 0;
        }

        /// <summary>
        /// Tests each code in turn and returns the first matching name; a code with no entry, such
        /// as 0, GENERIC or 99, returns an empty string. Example: 101 matches SOT223 and returns
        /// "SOT223", which rtnCalculatorTypeFromStrg maps back to 101.
        /// </summary>
        public static String rtnCalculatorType(int name)
        {

            if (name == DRQFN)
                return "DRQFN";

            if (name == QFN)
                return "QFN";
            if (name == BGA)
                return "BGA";
            if (name == PLCC)
                return "PLCC";
            if (name == QFP)
                return "QFP";
            if (name == CGA)
                return "CGA";
            if (name == SOJ)
                return "SOJ";
            if (name == CHIP)
                return "CHIP";
            if (name == SOP)
                return "SOP";
            if (name == CHIP)
                return "CHIP";
            if (name == CHIPARRAY)
                return "CHIPARRAY";
            if (name == LCC)
                return "LCC";
            if (name == LGA)
                return "LGA";
            if (name == CAPAE)
                return "CAPAE";
            if (name == CFP)
                return "CFP";
            if (name == DIP)
                return "DIP";
            if (name == SHDR)
                return "SHDR";
            if (name == DB_CONNECTOR)
                return "DB";
            if (name == CQFP)
                return "CQFP";
            if (name == SOIC)
                return "SOIC";
            if (name == SON)
                return "SON";
            if (name == SOD)
                return "SOD";
            if (name == SOT)
                return "SOT";
            if (name == SOT23)
                return "SOT23";
            if (name == SOT223)
                return "SOT223";
            if (name == SOT143)
                return "SOT143";
            if (name == TO)
                return "TO";
            if (name == TOC)
                return "TOC";
            if (name == XTAL)
                return "XTAL";
            if (name == SOTFL)
                return "SOTFL";
            if (name == SODFL)
                return "SODFL";
            if (name == DFN)
                return "DFN";
            if (name == MLD)
                return "MLD";
            if (name == DIOSC)
                return "DIOSC";
            if (name == OSCSC)
                return "OSCSC";
            if (name == OSCCC)
                return "OSCCC";
            if (name == CHIPARRAY_CONCAVE)
                return "CHIPARRAY_CONCAVE";
            if (name == MELF)
                return "MELF";
            if (name == CIRCONN)
                return "CIRCONN";
            if (name == MILDTL)
                return "MILDTL";
            if (name == DMICRO)
                return "DMICRO";
            if (name == ZIF_SM)
                return "ZIF_SM";
            if (name == ZIF_TH)
                return "ZIF_TH";
            if (name == QFNV)
                return "QFNV";
            if (name == AXIAL)
                return "AXIAL";
            if (name == RADIAL)
                return "RADIAL";
            if (name == TO_220)
                return "TO_220";

            return "";
        }
    }
}
