/*
 * Writes parts of a saved file as XML text to an open StreamWriter. saveSetting and saveStyles
 * hand an object to the xml writers under a name chosen by the caller, then put its own name back;
 * saveDocumentation passes documents straight through. saveForm writes one Pack element: first its
 * attributes from the pack's fields, then its pad stacks, then pad stacks and families carried
 * over from an optional master pack, and finally the closing tag.
 */
using System.IO;
using System.Security;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for db_save.
	/// </summary>
	public class db_save
	{
	  public static void saveSetting(StreamWriter fp, dbSetting pSetting, string name)
	  {
	    // uncomfirmed setting defined in style
	    if (pSetting == null)
	      return;
	    // The name is swapped only for the write and restored after it; if writer_Setting throws,
	    // the restore is skipped and the object keeps the forced name.
	    string save_name = pSetting.name;
	    pSetting.name = name;	// force default setting name for style
	    xml.writer_Setting(fp, pSetting);
	    pSetting.name = save_name;
	  }
	  public static void saveStyles(StreamWriter fp, dbStyle pStyle, string name)
	  {
	    if (pStyle == null)
	      return;
	    // Same swap and restore as saveSetting: the style is written under name and then keeps its
	    // own name in memory; a null style writes nothing.
	    string save_name = pStyle.name;
	    pStyle.name = name;			// force "default" style name in settings
	    xml.writer_Style(fp, pStyle);
	    pStyle.name = save_name;
	  }
	  public static void saveDocumentation(StreamWriter fp, dbDocuments pDocs)
	  {
	    // There is no null check here, so the handling of a null pDocs is left to
	    // xml.writer_Documents.
	    xml.writer_Documents(fp, pDocs);
	  }
	  /// <summary>
	  /// Writes the pack as one opening tag with its fields as attributes, followed by child
	  /// records and a closing tag; pMaster may be null, but pPack is read directly.
	  /// </summary>
	  public static void saveForm(StreamWriter fp, dbPack pPack, dbPack pMaster, string name)
	  {
	    fp.WriteLine("<Pack ");
	    // The element name comes from the name argument, so the caller decides what name is
	    // stored.
	    fp.WriteLine("  name=\"" + SecurityElement.Escape(name) + "\"");
	    // String fields are escaped, so a quote, ampersand or angle bracket stays in the value.
	    fp.WriteLine("  assignedName=\"" + SecurityElement.Escape(pPack.assignedName) + "\"");
	    // SecurityElement.Escape returns null for null input and string concatenation treats null
	    // as empty, so a null field is written as an empty attribute value.
	    fp.WriteLine("  Alt_Pin_List=\"" + SecurityElement.Escape(pPack.Alt_Pin_List) + "\"");
	    fp.WriteLine("  Category=\"" + SecurityElement.Escape(pPack.Category) + "\"");
	    fp.WriteLine("  picture=\"" + SecurityElement.Escape(pPack.picture) + "\"");	// o.k. original file references
	    fp.WriteLine("  Family=\"" + SecurityElement.Escape(pPack.Family) + "\"");		// o.k. ~family reference only
	    fp.WriteLine("  Calculator=\"" + SecurityElement.Escape(pPack.Calculator) + "\"");
	    fp.WriteLine("  Units=\"" + SecurityElement.Escape(pPack.Units) + "\"");		// o.k. punch list
	    fp.WriteLine("  Fiducial=\"" + SecurityElement.Escape(pPack.Fiducial) + "\"");
	    fp.WriteLine("  Thermal=\"" + SecurityElement.Escape(pPack.Thermal) + "\"");
	    fp.WriteLine("  Terminal=\"" + SecurityElement.Escape(pPack.Terminal) + "\"");
	    fp.WriteLine("  Body_Orientation=\"" + SecurityElement.Escape(pPack.Body_Orientation) +   "\"");
	    fp.WriteLine("  Pin_Rotated=\"" + SecurityElement.Escape(pPack.Pin_Rotated) + "\"");
	    fp.WriteLine("  Pin_Mirror_Horiz=\"" + SecurityElement.Escape(pPack.Pin_Mirror_Horiz) + "\"");
	    fp.WriteLine("  Pin_Mirror_Vert=\"" + SecurityElement.Escape(pPack.Pin_Mirror_Vert) + "\"");
	    fp.WriteLine("  Setting=\"" + SecurityElement.Escape(pPack.Setting) + "\"");
	    fp.WriteLine("  Pin_1_Start=\"" + SecurityElement.Escape(pPack.Pin_1_Start) + "\"");
	    fp.WriteLine("  Pad_2_Location=\"" + SecurityElement.Escape(pPack.Pad_2_Location) + "\"");
	    // Non-string fields are written with ToString() and no escaping.
	    fp.WriteLine("  Pins_Total=\"" + pPack.Pins_Total.ToString() + "\"");
	    fp.WriteLine("  Pins_Search=\"" + pPack.Pins_Search.ToString() + "\"");
	    fp.WriteLine("  Pin_Pitch=\"" + pPack.Pin_Pitch.ToString() + "\"");
	    fp.WriteLine("  Pin_Pitch_X=\"" + pPack.Pin_Pitch_X.ToString() + "\"");
	    fp.WriteLine("  Pin_Pitch_Y=\"" + pPack.Pin_Pitch_Y.ToString() + "\"");
	    fp.WriteLine("  Pins_A=\"" + pPack.Pins_A.ToString() + "\"");
	    fp.WriteLine("  Pins_B=\"" + pPack.Pins_B.ToString() + "\"");
	    fp.WriteLine("  Pins_Row_1=\"" + pPack.Pins_Row_1.ToString() + "\"");
	    fp.WriteLine("  Pins_Row_2=\"" + pPack.Pins_Row_2.ToString() + "\"");
	    fp.WriteLine("  Pins_Row_3=\"" + pPack.Pins_Row_3.ToString() + "\"");
	    fp.WriteLine("  Pins_Row_4=\"" + pPack.Pins_Row_4.ToString() + "\"");
	    fp.WriteLine("  Pins_Row_5=\"" + pPack.Pins_Row_5.ToString() + "\"");
	    fp.WriteLine("  Pins_Row_6=\"" + pPack.Pins_Row_6.ToString() + "\"");
	    fp.WriteLine("  Pins_A2=\"" + pPack.Pins_A2.ToString() + "\"");
	    fp.WriteLine("  Pins_B2=\"" + pPack.Pins_B2.ToString() + "\"");
	    fp.WriteLine("  Pins_Offset_1=\"" + SecurityElement.Escape(pPack.Pins_Offset_1) + "\"");
	    fp.WriteLine("  Pins_Offset_2=\"" + SecurityElement.Escape(pPack.Pins_Offset_2) + "\"");
	    fp.WriteLine("  Pins_Offset_3=\"" + SecurityElement.Escape(pPack.Pins_Offset_3) + "\"");
	    fp.WriteLine("  Pins_Offset_4=\"" + SecurityElement.Escape(pPack.Pins_Offset_4) + "\"");
	    fp.WriteLine("  Pins_Offset_5=\"" + SecurityElement.Escape(pPack.Pins_Offset_5) + "\"");
	    fp.WriteLine("  Pins_Offset_6=\"" + SecurityElement.Escape(pPack.Pins_Offset_6) + "\"");
	    fp.WriteLine("  Pins_Left=\"" + pPack.Pins_Left.ToString() + "\"");
	    fp.WriteLine("  Pins_Bottom=\"" + pPack.Pins_Bottom.ToString() + "\"");
	    fp.WriteLine("  Pins_Right=\"" + pPack.Pins_Right.ToString() + "\"");
	    fp.WriteLine("  Pins_Top=\"" + pPack.Pins_Top.ToString() + "\"");
	    fp.WriteLine("  Pin_Step_Left=\"" + pPack.Pin_Step_Left.ToString() + "\"");
	    fp.WriteLine("  Pin_Step_Right=\"" + pPack.Pin_Step_Right.ToString() + "\"");
	    fp.WriteLine("  Pull_Back=\"" + pPack.Pull_Back.ToString() + "\"");
	    fp.WriteLine("  A_Min=\"" + pPack.A_Min.ToString() + "\"");
	    fp.WriteLine("  A_Max=\"" + pPack.A_Max.ToString() + "\"");
	    fp.WriteLine("  B_Min=\"" + pPack.B_Min.ToString() + "\"");
	    fp.WriteLine("  B_Max=\"" + pPack.B_Max.ToString() + "\"");
	    fp.WriteLine("  T=\"" + pPack.T.ToString() + "\"");
	    fp.WriteLine("  T_2=\"" + pPack.T_2.ToString() + "\"");
	    fp.WriteLine("  T_Min=\"" + pPack.T_Min.ToString() + "\"");
	    fp.WriteLine("  T_Max=\"" + pPack.T_Max.ToString() + "\"");
	    fp.WriteLine("  T2_Min=\"" + pPack.T2_Min.ToString() + "\"");
	    fp.WriteLine("  T2_Max=\"" + pPack.T2_Max.ToString() + "\"");
	    fp.WriteLine("  T3_Min=\"" + pPack.T3_Min.ToString() + "\"");
	    fp.WriteLine("  W=\"" + pPack.W.ToString() + "\"");
	    fp.WriteLine("  W_2=\"" + pPack.W_2.ToString() + "\"");
	    fp.WriteLine("  W_Min=\"" + pPack.W_Min.ToString() + "\"");
	    fp.WriteLine("  W_Max=\"" + pPack.W_Max.ToString() + "\"");
	    fp.WriteLine("  W2_Min=\"" + pPack.W2_Min.ToString() + "\"");
	    fp.WriteLine("  W2_Max=\"" + pPack.W2_Max.ToString() + "\"");
	    fp.WriteLine("  T_Thermal=\"" + pPack.T_Thermal.ToString() + "\"");
	    fp.WriteLine("  W_Thermal=\"" + pPack.W_Thermal.ToString() + "\"");
	    fp.WriteLine("  Paste_Mask_Reduce=\"" + pPack.Paste_Mask_Reduce.ToString() + "\"");
	    fp.WriteLine("  Ch_Thermal=\"" + pPack.Ch_Thermal.ToString() + "\"");
	    fp.WriteLine("  Rd_Thermal=\"" + pPack.Rd_Thermal.ToString() + "\"");
	    fp.WriteLine("  H_Max=\"" + pPack.H_Max.ToString() + "\"");
	    fp.WriteLine("  K_Height=\"" + pPack.K_Height.ToString() + "\"");
	    fp.WriteLine("  TC=\"" + pPack.TC.ToString() + "\"");
	    fp.WriteLine("  S=\"" + pPack.S.ToString() + "\"");
	    fp.WriteLine("  S1_Min=\"" + pPack.S1_Min.ToString() + "\"");
	    fp.WriteLine("  S1_Max=\"" + pPack.S1_Max.ToString() + "\"");
	    fp.WriteLine("  S2_Min=\"" + pPack.S2_Min.ToString() + "\"");
	    fp.WriteLine("  S2_Max=\"" + pPack.S2_Max.ToString() + "\"");
	    fp.WriteLine("  L_Min=\"" + pPack.L_Min.ToString() + "\"");
	    fp.WriteLine("  L_Max=\"" + pPack.L_Max.ToString() + "\"");
	    fp.WriteLine("  L1_Min=\"" + pPack.L1_Min.ToString() + "\"");
	    fp.WriteLine("  L1_Max=\"" + pPack.L1_Max.ToString() + "\"");
	    fp.WriteLine("  L2_Min=\"" + pPack.L2_Min.ToString() + "\"");
	    fp.WriteLine("  L2_Max=\"" + pPack.L2_Max.ToString() + "\"");
	    fp.WriteLine("  Ball_Type=\"" + SecurityElement.Escape(pPack.Ball_Type) + "\"");
	    fp.WriteLine("  Ball_Size=\"" + pPack.Ball_Size.ToString() + "\"");
	    fp.WriteLine("  Lead_Size=\"" + pPack.Lead_Size.ToString() + "\"");
	    fp.WriteLine("  Lead_Size_Min=\"" + pPack.Lead_Size_Min.ToString() + "\"");
	    fp.WriteLine("  Lead_Size_Max=\"" + pPack.Lead_Size_Max.ToString() + "\"");
	    fp.WriteLine("  Lead_Size_X=\"" + pPack.Lead_Size_X.ToString() + "\"");
	    fp.WriteLine("  Lead_Size_Y=\"" + pPack.Lead_Size_Y.ToString() + "\"");
	    fp.WriteLine("  Thickness=\"" + pPack.Thickness.ToString() + "\"");
	    fp.WriteLine("  Mount_Style=\"" + SecurityElement.Escape(pPack.Mount_Style) + "\"");
	    fp.WriteLine("  Body_Style=\"" + SecurityElement.Escape(pPack.Body_Style) + "\"");
	    fp.WriteLine("  Sections=\"" + SecurityElement.Escape(pPack.Sections) + "\"");		// o.k. "type=" classs membership attribute
	    fp.WriteLine("  Pin_Syntax=\"" + SecurityElement.Escape(pPack.Pin_Syntax) + "\"");		// o.k. "type=" and class membership attribute
	    fp.WriteLine("  A=\"" + pPack.A.ToString() + "\"");
	    fp.WriteLine("  B=\"" + pPack.B.ToString() + "\"");
	    fp.WriteLine("  C=\"" + pPack.C.ToString() + "\"");
	    fp.WriteLine("  D=\"" + pPack.D.ToString() + "\"");
	    fp.WriteLine("  E=\"" + pPack.E.ToString() + "\"");
	    fp.WriteLine("  F=\"" + pPack.F.ToString() + "\"");
	    fp.WriteLine("  G=\"" + pPack.G.ToString() + "\"");
	    fp.WriteLine("  H=\"" + pPack.H.ToString() + "\"");
	    fp.WriteLine("  J=\"" + pPack.J.ToString() + "\"");
	    fp.WriteLine("  K=\"" + pPack.K.ToString() + "\"");
	    fp.WriteLine("  A_2=\"" + pPack.A_2.ToString() + "\"");
	    fp.WriteLine("  B_2=\"" + pPack.B_2.ToString() + "\"");
	    fp.WriteLine("  Mount_Annular_Ring=\"" + pPack.Mount_Annular_Ring.ToString() + "\"");
	    fp.WriteLine("  Mount_Drill_Size=\"" + pPack.Mount_Drill_Size.ToString() + "\"");
	    fp.WriteLine("  Mount_Size_T=\"" + pPack.Mount_Size_T.ToString() + "\"");
	    fp.WriteLine("  Mount_Size_W=\"" + pPack.Mount_Size_W.ToString() + "\"");
	    fp.WriteLine("  Courtyard_Excess=\"" + pPack.Courtyard_Excess.ToString() + "\"");
	    fp.WriteLine("  Naming_Place_Grid=\"" + pPack.Naming_Place_Grid.ToString() + "\"");
	    fp.WriteLine("  padShapeOverride=\""  + pPack.padShapeOverride.ToString() + "\"");
	    fp.WriteLine("  Pad_Shape=\"" + SecurityElement.Escape(pPack.Pad_Shape) + "\"");
	    fp.WriteLine("  Pad_Shape_Pin_1=\"" + SecurityElement.Escape(pPack.Pad_Shape_Pin_1) + "\"");

	    // WriteLine appends its own line ending after the embedded \n, so a blank line follows the
	    // tag.
	    fp.WriteLine(">\n");	// end pack

	    // write pad stack data records
	    for (int i = 0; i < pPack.lPadStack.Count; i += 1) {
	      // The pack's own pad stacks come first, in list order, so they are written ahead of any
	      // from the master.
	      dbPadStack pPadStack = (dbPadStack)pPack.lPadStack[i];
	      xml.writer_PadStack(fp, pPadStack);
	    }

	    // With no master, only the pack's pad stacks are written and no family records at all,
	    // since families are taken only from the master.
	    if (pMaster != null) {
	      // bring forward padstacks from old master
	      for (int i = 0; i < pMaster.lPadStack.Count; i += 1) {
	        dbPadStack pFind = (dbPadStack)pMaster.lPadStack[i];
	        // A master pad stack is written only if the pack has none of the same name. Example:
	        // the pack has P1 and P2 and the master has P2 and P3; the output is P1 and P2 from
	        // the pack, then P3 from the master.
	        dbPadStack pPadStack = dbPadStack.Find(pFind.name, pPack.lPadStack);
	        if (pPadStack == null)
		      xml.writer_PadStack(fp, pFind);	// copy from master's padstack
	      }
	      // bring forward any sub-family from master file
	      for (int i = 0; i < pMaster.lFamily.Count; i += 1) {
	        // Every master family is written, with no name check against the pack like the one
	        // done for pad stacks.
	        dbFamily pFamily = (dbFamily)pMaster.lFamily[i];
		    xml.writer_Family(fp, pFamily);
	      }
	    }

	    // Closes the element opened above; like the opening tag, it is followed by a blank line.
	    fp.WriteLine("</Pack>\n");
	  }
	}
}
