/*
 * Holds one named style: integer layout sizes for pins, body and text, string export options, and
 * five untyped lists for name mappings, properties, attributes and records. Styles live in a
 * caller-supplied ArrayList and are reached by exact name through Find. Create reuses a match,
 * CreateAny appends regardless, and CreateNew swaps the latest match for a fresh style.
 */
using Builder.Base;

namespace Builder.Base.db
{
    public class dbStyle {
        public string name;
        public int scaleOnExport;
        /// <summary>
        /// No factory assigns the integer fields, so they keep the C# default of 0 until a caller
        /// sets them.
        /// </summary>
        public int Pin_Grid;
        public int Pin_Wisker;
        public int Left_Right_Space;
        public int Top_Bottom_Space;
        public int Body_Width_Min;
        public int Body_Height_Min;
        public int Body_Width_Nom;
        public int Body_Text_Height;
        public int Body_Property_Height;
        public int Pin_Number_Height;
        /// <summary>
        /// No factory assigns Pin_Number_Font or Pin_Name_Font, so these two stay null while the
        /// Exp_ strings become "".
        /// </summary>
        public string Pin_Number_Font;
        public int Pin_Number_FontSize;
        public int Pin_Number_Offset_X;
        public int Pin_Number_Offset_Y;
        public int Pin_Number_Justify;
        public int Pin_Name_Height;
        public string Pin_Name_Font;
        public int Pin_Name_FontSize;
        public int Pin_Name_Offset_X;
        public int Pin_Name_Offset_Y;
        public int Pin_Name_Offset_Add;
        public int Bubble_Type;
        public string Export;
        public string ExportUnits;
        public string Exp_Colors;
        public string Exp_Font_Name;
        public string Exp_Body_Pixel_Width;
        public string Exp_Body_Color;
        public string Exp_Body_Label_Color;
        public string Exp_Body_Property_Color;
        public string Exp_Pin_Color;
        public string Exp_Pin_Label_Color;
        public string Exp_Pin_Property_Color;
        public string Exp_Body_Color_Code;
        public string Exp_Body_Label_Color_Code;
        public string Exp_Body_Property_Color_Code;
        public string Exp_Pin_Color_Code;
        public string Exp_Pin_Label_Color_Code;
        public string Exp_Pin_Property_Color_Code;
        public string Exp_Part_Uppercase;
        public string Exp_Pin_Uppercase;
        public string Exp_PN_Property;
        public string Exp_Wide_Body_Paths;
        /// <summary>
        /// These initializers run for every new style, so each style starts with its own empty
        /// mapping, property, attribute and record lists.
        /// </summary>
        public System.Collections.ArrayList lPinNameMapping =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lPartNameMapping =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lProperty =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lAttribute =
            new System.Collections.ArrayList();
        public System.Collections.ArrayList lPptRecord =
            new System.Collections.ArrayList();
        public void Attach(System.Collections.ArrayList lStyle)
{ lStyle.Add(this); }
        /// <summary>
        /// A match by name is returned untouched, with its current values and lists, so calling
        /// Create("Default") twice gives one object.
        /// </summary>
        public static dbStyle Create(System.Collections.ArrayList lStyle, string name)
{
dbStyle  pTemp = Find(name, lStyle);
if (pTemp != null) return pTemp;
pTemp = new dbStyle();
// The export strings are set to "" so they read as empty rather than null until the style is
// configured.
pTemp.name = "";
pTemp.Export = "";
pTemp.ExportUnits = "";
pTemp.Exp_Colors = "";
pTemp.Exp_Font_Name = "";
pTemp.Exp_Body_Pixel_Width = "";
pTemp.Exp_Body_Color = "";
pTemp.Exp_Body_Label_Color = "";
pTemp.Exp_Body_Property_Color = "";
pTemp.Exp_Pin_Color = "";
pTemp.Exp_Pin_Label_Color = "";
pTemp.Exp_Pin_Property_Color = "";
pTemp.Exp_Body_Color_Code = "";
pTemp.Exp_Body_Label_Color_Code = "";
pTemp.Exp_Body_Property_Color_Code = "";
pTemp.Exp_Pin_Color_Code = "";
pTemp.Exp_Pin_Label_Color_Code = "";
pTemp.Exp_Pin_Property_Color_Code = "";
pTemp.Exp_Part_Uppercase = "";
pTemp.Exp_Pin_Uppercase = "";
pTemp.Exp_PN_Property = "";
pTemp.Exp_Wide_Body_Paths = "";
// The name is assigned last, so the stored value is exactly the argument, null included.
pTemp.name = name;
lStyle.Add(pTemp);
return pTemp;
}
        /// <summary>
        /// Appends without checking the name. A second style with an existing name hides the first
        /// from Find, because Find scans from the end.
        /// </summary>
        public static dbStyle CreateAny(System.Collections.ArrayList lStyle, string name)
{
dbStyle  pTemp;
pTemp = new dbStyle();
pTemp.name = "";
pTemp.Export = "";
pTemp.ExportUnits = "";
pTemp.Exp_Colors = "";
pTemp.Exp_Font_Name = "";
pTemp.Exp_Body_Pixel_Width = "";
pTemp.Exp_Body_Color = "";
pTemp.Exp_Body_Label_Color = "";
pTemp.Exp_Body_Property_Color = "";
pTemp.Exp_Pin_Color = "";
pTemp.Exp_Pin_Label_Color = "";
pTemp.Exp_Pin_Property_Color = "";
pTemp.Exp_Body_Color_Code = "";
pTemp.Exp_Body_Label_Color_Code = "";
pTemp.Exp_Body_Property_Color_Code = "";
pTemp.Exp_Pin_Color_Code = "";
pTemp.Exp_Pin_Label_Color_Code = "";
pTemp.Exp_Pin_Property_Color_Code = "";
pTemp.Exp_Part_Uppercase = "";
pTemp.Exp_Pin_Uppercase = "";
pTemp.Exp_PN_Property = "";
pTemp.Exp_Wide_Body_Paths = "";
pTemp.name = name;
lStyle.Add(pTemp);
return pTemp;
}
        public static dbStyle CreateNew(System.Collections.ArrayList lStyle, string name)
{
dbStyle  pTemp = Find(name, lStyle);
// The old style leaves the list, and none of its values or list contents carry over to the new
// style, which starts empty at the end of the list.
if (pTemp != null) pTemp.Delete(lStyle);
pTemp = new dbStyle();
pTemp.name = "";
pTemp.Export = "";
pTemp.ExportUnits = "";
pTemp.Exp_Colors = "";
pTemp.Exp_Font_Name = "";
pTemp.Exp_Body_Pixel_Width = "";
pTemp.Exp_Body_Color = "";
pTemp.Exp_Body_Label_Color = "";
pTemp.Exp_Body_Property_Color = "";
pTemp.Exp_Pin_Color = "";
pTemp.Exp_Pin_Label_Color = "";
pTemp.Exp_Pin_Property_Color = "";
pTemp.Exp_Body_Color_Code = "";
pTemp.Exp_Body_Label_Color_Code = "";
pTemp.Exp_Body_Property_Color_Code = "";
pTemp.Exp_Pin_Color_Code = "";
pTemp.Exp_Pin_Label_Color_Code = "";
pTemp.Exp_Pin_Property_Color_Code = "";
pTemp.Exp_Part_Uppercase = "";
pTemp.Exp_Pin_Uppercase = "";
pTemp.Exp_PN_Property = "";
pTemp.Exp_Wide_Body_Paths = "";
pTemp.name = name;
lStyle.Add(pTemp);
return pTemp;
}
        /// <summary>
        /// Transfers by reference, so the style keeps its lists and values. If it is not in from,
        /// to is left unchanged.
        /// </summary>
        public void Move(System.Collections.ArrayList from, System.Collections.ArrayList to)
{
dbStyle  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbStyle )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        to.Add(pTemp);
        return;
        }
    }
}
        public void Delete(System.Collections.ArrayList from)
{
dbStyle  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbStyle )from[i];
    if (this == pTemp)
        {
        from.Remove(pTemp);
        return;
        }
    }
}
        /// <summary>
        /// Returns the last-added style whose name equals the argument under case-sensitive
        /// comparison, or null if none matches.
        /// </summary>
        public static dbStyle Find(string name, System.Collections.ArrayList from)
{
dbStyle  pTemp;
for (int i=from.Count-1; i>=0; i--)
    {
    pTemp = (dbStyle )from[i];
    if (pTemp.name == name) return pTemp;
    }
return null;
}
}
}
