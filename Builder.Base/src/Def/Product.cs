/*
 * Maps product codes to and from fixed text identifiers. Unmatched text gives UNKNOWN, and
 * unmatched codes give the text "Unknown".
 */
namespace Builder.Base.Def
{
	public class Product
	{
		public const int UNKNOWN 		= 0;
		public const int CONCEPT 		= 1;
		public const int CAPTURE 		= 2;
		public const int DXDESIGNER 	= 3;
		public const int ALLEGRO 		= 4;
		public const int PADSLAYOUT 	= 5;
		public const int PADSLOGIC 		= 6;
		public const int UL 		    = 7;

		/// <summary>
		/// Only five of the seven non-zero codes have a text form. ALLEGRO and PADSLAYOUT are never
		/// returned here, and getCode(int) turns them into "Unknown".
		/// </summary>
		static public int getCode(string code)
		{
			if (code == "ConceptHDL")
				return CONCEPT;
			else if (code == "DrataTia_Capture")
				return CAPTURE;
			else if (code == "DxDesigner") 
				return DXDESIGNER;
			else if (code == "PadsLogic") 
				return PADSLOGIC;
            else if (code == "LormeVik")
                return UL;
			else 
				return UNKNOWN;
		}

        static public string getCode(int code)
        {
            if (code == CONCEPT)
                return "ConceptHDL";
            else if (code == CAPTURE)
                return "DrataTia_Capture";
            else if (code == DXDESIGNER)
                return "DxDesigner";
            else if (code == PADSLOGIC)
                return "PadsLogic";
            else if (code == UL)
                return "LormeVik";
            else
                return "Unknown";
        }
	}
}
