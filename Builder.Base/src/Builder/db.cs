/*
 * Holds plain in-memory record types, each a bag of public fields plus static factories that build
 * an instance and append it to an ArrayList the caller supplies. The records nest through untyped
 * ArrayList fields: a view holds tables and further views, a table holds lines, columns and cuts,
 * and lines, slots and columns hold further lists. The caller owns every list, and nothing here
 * checks what goes into one. Every class has the same Attach, Move and Delete trio, which works by
 * object identity. The named classes add a backward Find by name that drives three creation
 * policies: Create reuses a match, CreateAny always appends, and CreateNew replaces the latest
 * match. Because lookups scan from the end, the most recently added entry wins when names repeat.
 */
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace Builder
{
namespace Base
{
namespace db {
/******************************************************************************
*
* dbCline is a style of Cline
*
*******************************************************************************/
public class dbCline
{
/// <summary>
/// The bare constructor leaves every field at its language default. Use Create or CreateFirst when
/// the instance should also be placed in a list.
/// </summary>
public dbCline() {}

/// <summary>
/// No method here reads mask; the factories only set it to zero, and any meaning its bits carry is
/// given by callers.
/// </summary>
public int mask;

/// <summary>
/// Pair holds two points, xy1 and xy2, as the factories show by writing bBox.xy1 and bBox.xy2;
/// Create resets both corners to zero.
/// </summary>
public Pair bBox = new Pair();
public int lineType;	// 0 = line;  1 = arc
// if arc
public int startAngle;  // compass start 
public int stopAngle;  // compass stop

public Point xy1 = new Point();  // start of line or arc
public Point xy2 = new Point();  // end point of line or centre of arc
public Point xy3 = new Point();  // radius of arc from centre in 'x'

/// <summary>
/// The code here only zeroes grid1 to grid3, so any conversion between these and xy1 to xy3 happens
/// in callers.
/// </summary>
public Point grid1 = new Point();  // start of line or arc
public Point grid2 = new Point();  // end point of line or centre of arc
public Point grid3 = new Point();  // radius of arc from centre in 'x'

/// <summary>
/// Appends this instance as it is, without resetting fields and without checking for a copy already
/// in the list, so attaching twice leaves two references to the same object.
/// </summary>
public void Attach(ArrayList lCline)
{lCline.Add(this);}
/// <summary>
/// Builds a line (lineType 0) with every coordinate, angle and box corner at zero and appends it,
/// so it becomes the last element of lCline.
/// </summary>
static public dbCline Create(ArrayList lCline)
{dbCline aRef = new dbCline();
aRef.mask = 0;
aRef.bBox.xy1.x = 0;	// optimal bounding box
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0; 
aRef.lineType = 0;	
aRef.startAngle = 0;
aRef.stopAngle = 0; 
aRef.xy1.x = 0;
aRef.xy1.y = 0;
aRef.xy2.x = 0;
aRef.xy2.y = 0;
aRef.xy3.x = 0;	
aRef.xy3.y = 0; 
aRef.grid1.x = 0; 
aRef.grid1.y = 0;
aRef.grid2.x = 0;
aRef.grid2.y = 0;
aRef.grid3.x = 0;	
aRef.grid3.y = 0;
 
lCline.Add(aRef);
return aRef;}

/// <summary>
/// Builds the same zeroed record as Create but inserts it at index 0, shifting every existing
/// element up by one: with [a, b] the list becomes [new, a, b].
/// </summary>
static public dbCline CreateFirst(ArrayList lCline)
{dbCline aRef = new dbCline();
aRef.mask = 0;
aRef.bBox.xy1.x = 0;	// optimal bounding box
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0; 
aRef.lineType = 0;
aRef.startAngle = 0;
aRef.stopAngle = 0; 
aRef.xy1.x = 0;
aRef.xy1.y = 0;
aRef.xy2.x = 0;
aRef.xy2.y = 0;
aRef.xy3.x = 0;
aRef.xy3.y = 0; 
aRef.grid1.x = 0; 
aRef.grid1.y = 0;
aRef.grid2.x = 0;
aRef.grid2.y = 0;
aRef.grid3.x = 0;	
aRef.grid3.y = 0; 
 
lCline.Insert(0,aRef);
return aRef;}
/// <summary>
/// Scans from the last index down and stops at the first element that is this very object by
/// reference. It removes that element from 'from' and appends it to the end of 'to'; if the object
/// is absent, neither list changes. Example: 'from' holds [a, b, c] and this is b; the scan checks
/// c, then b, leaving [a, c], and 'to' gains b at its end. Passing the same list twice just moves
/// the item to the end.
/// </summary>
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbCline aRef = (dbCline)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
/// <summary>
/// Uses the same backward identity scan as Move, but the found object is only removed. An absent
/// object is a no-op, and nothing is returned to say which case happened.
/// </summary>
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbCline aRef = (dbCline)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbView is a style of View
*
*******************************************************************************/
public class dbView 
{
/// <summary>
/// Each ArrayList field below starts empty and is untyped, so the list itself does not restrict
/// what goes in; lView lets a view hold further views.
/// </summary>
public dbView() {}

/// <summary>
/// name is the key that Find, Create and CreateNew match with ordinal, case-sensitive string
/// equality. aliasName and assignedName are only initialised to empty strings and are never
/// searched.
/// </summary>
public string name;
public string aliasName;
public string assignedName;
public int mask;
public Pair bBox = new Pair();
public Pair cBox = new Pair();
public Point origin = new Point();
public Point offSet = new Point();
public ArrayList lRectangle = new ArrayList();
public ArrayList lPolygon = new ArrayList();
public ArrayList lPath = new ArrayList();
public ArrayList lLabel = new ArrayList();
public ArrayList lArc = new ArrayList();
public ArrayList lPin = new ArrayList();
public ArrayList lLayer = new ArrayList();
public ArrayList lAttribute = new ArrayList();
public ArrayList lProperty = new ArrayList();
public ArrayList lTable = new ArrayList();
public ArrayList lView = new ArrayList();
public ArrayList lWire = new ArrayList();
public ArrayList lInst = new ArrayList();
public ArrayList lPort = new ArrayList();
public ArrayList lVia = new ArrayList();
public ArrayList lWireSegment = new ArrayList();
public ArrayList lConnectDot = new ArrayList();
public ArrayList lSplitter = new ArrayList();
/// <summary>
/// No factory touches partType, viewType, rotation, width or height, so a new view has all five at
/// zero.
/// </summary>
public int partType;
public int viewType;
public int rotation;
public int width;
public int height;
public void Attach(ArrayList lView)
{lView.Add(this);}
/// <summary>
/// Find-or-create. If Find already returns a view of this name from lView, that view comes back
/// unchanged and nothing is added, so repeated calls with one name yield one shared object.
/// Example: with views named 'a' and 'b', Create(list, "a") returns the existing 'a' and the count
/// stays 2.
/// </summary>
static public dbView Create(ArrayList lView, string name)
{dbView aRef = Find(name,lView);
if(aRef != null) return aRef;
aRef = new dbView();
aRef.name = "";
aRef.aliasName = "";
aRef.assignedName = "";
aRef.bBox.xy1.x = 0;	// optimal bounding box
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.cBox.xy1.x = 0;	// complete bounding box
aRef.cBox.xy1.y = 0;
aRef.cBox.xy2.x = 0;
aRef.cBox.xy2.y = 0;
aRef.origin.x = 0;	// keep it
aRef.origin.y = 0;
aRef.offSet.x = 0;	// for views at the 'Book' level
aRef.offSet.y = 0;
aRef.name = name;
lView.Add(aRef);
return aRef;}

/// <summary>
/// Skips the lookup and always appends, so names can repeat. After two CreateAny calls with "a",
/// the list holds two views named 'a', and Find returns the second because it scans from the end.
/// </summary>
static public dbView CreateAny(ArrayList lView, string name)
{dbView aRef = new dbView();
aRef.name = "";
aRef.aliasName = "";
aRef.assignedName = "";
aRef.bBox.xy1.x = 0;	// optimal bounding box
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.cBox.xy1.x = 0;	// complete bounding box
aRef.cBox.xy1.y = 0;
aRef.cBox.xy2.x = 0;
aRef.cBox.xy2.y = 0;
aRef.origin.x = 0;	// keep it
aRef.origin.y = 0;
aRef.offSet.x = 0;	// for views at the 'Book' level
aRef.offSet.y = 0;
aRef.name = name;
lView.Add(aRef);
return aRef;}

/// <summary>
/// Replace policy: removes the latest view with this name, if any, then appends a fresh one. Only
/// one match is removed, so [a1, b, a2] with CreateNew("a") becomes [a1, b, new]; a1 survives but
/// sits earlier, so Find still returns the new view. The removed view is only dropped from the
/// list, not emptied.
/// </summary>
static public dbView CreateNew(ArrayList lView, string name)
{dbView aRef = Find(name,lView);
if(aRef != null) aRef.Delete(lView);
aRef = new dbView();
aRef.name = "";
aRef.aliasName = "";
aRef.assignedName = "";
aRef.bBox.xy1.x = 0;	// optimal bounding box
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.cBox.xy1.x = 0;	// complete bounding box
aRef.cBox.xy1.y = 0;
aRef.cBox.xy2.x = 0;
aRef.cBox.xy2.y = 0;
aRef.origin.x = 0;	// keep it
aRef.origin.y = 0;
aRef.offSet.x = 0;	// for views at the 'Book' level
aRef.offSet.y = 0;
aRef.name = name;
lView.Add(aRef);
return aRef;}
/// <summary>
/// Works by identity as in dbCline.Move, not by name, so two views sharing a name are still told
/// apart.
/// </summary>
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbView aRef = (dbView)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
/// <summary>
/// Removes only this object, and only from the list passed in; copies of the reference held
/// elsewhere are unaffected.
/// </summary>
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbView aRef = (dbView)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Scans linearly from the last element to the first and returns the first view whose name equals
/// the argument, so the newest of several duplicates wins. Returns null on no match or an empty
/// list. A view built with the bare constructor and attached keeps a null name, so Find(null, list)
/// can return it.
/// </summary>
static public dbView Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbView aRef = (dbView)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbWord is a style of Word
*
*******************************************************************************/
public class dbWord 
{
/// <summary>
/// Create sets value to an empty string and every numeric field and box corner to zero, leaving
/// lPath empty.
/// </summary>
public dbWord() {}

public string value;
public Point origin = new Point();
public int rotation;
public int justify;
public int height;
public int offset;
public Pair bBox = new Pair();
public ArrayList lPath = new ArrayList();
public int tag;
public int color;
public void Attach(ArrayList lWord)
{lWord.Add(this);}
/// <summary>
/// Always appends a new word. Words have no Find, so duplicates are normal and are told apart only
/// by reference in Move and Delete.
/// </summary>
static public dbWord Create(ArrayList lWord)
{dbWord aRef = new dbWord();
aRef.value = "";
aRef.origin.x = 0;
aRef.origin.y = 0;
aRef.rotation = 0;
aRef.justify = 0;
aRef.height = 0;
aRef.offset = 0;
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.tag = 0;
aRef.color = 0;
lWord.Add(aRef);
return aRef;}
/// <summary>
/// Works by identity, so moving a word between two lWord lists keeps the same object and all its
/// fields.
/// </summary>
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbWord aRef = (dbWord)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbWord aRef = (dbWord)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbSlot is a style of Slot
*
*******************************************************************************/
public class dbSlot 
{
/// <summary>
/// Create sets every string below to an empty string rather than null, so callers can call string
/// methods on a fresh slot. The bare constructor leaves all of them null.
/// </summary>
public dbSlot() {}

public Pair bBox = new Pair();

public ArrayList lWord = new ArrayList();
public int mask;
public int tag;
public int negated;
public int pinType;
/// <summary>
/// These four coordinates are kept apart from bBox; Create zeroes both sets, and nothing here keeps
/// them in step.
/// </summary>
public int x1;
public int y1;
public int x2;
public int y2;
public string signalName;
public string name;
public string number;
public string numberRename;
public string direction;
public string polarity;
public string pinGroup;
public string swap;
public string symbol;
public string side;
public string position;
public string sequence;
public string bank;
public string standard;
public string diffPairPlug;
public string diffPairSocket;
public string voltage;
public string terminate;

public void Attach(ArrayList lSlot)
{lSlot.Add(this);}
/// <summary>
/// Appends a new slot to the end of lSlot. There is no lookup, so two slots with the same number or
/// name can coexist.
/// </summary>
static public dbSlot Create(ArrayList lSlot)
{dbSlot aRef = new dbSlot();
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.mask = 0;
aRef.tag = 0;
aRef.negated = 0;
aRef.pinType = 0;
aRef.x1 = 0;
aRef.y1 = 0;
aRef.x2 = 0;
aRef.y2 = 0;
aRef.signalName = "";
aRef.name = "";
aRef.number = "";
aRef.numberRename = "";
aRef.direction = "";
aRef.polarity = "";
aRef.pinGroup = "";
aRef.swap = "";
aRef.symbol = "";
aRef.side = "";
aRef.position = "";
aRef.sequence = "";
aRef.bank = "";
aRef.standard = "";
aRef.diffPairPlug = "";
aRef.diffPairSocket = "";
aRef.voltage = "";
aRef.terminate = "";
lSlot.Add(aRef);
return aRef;}
/// <summary>
/// Relocates this exact slot; matching is by reference, so an equal-looking slot elsewhere in the
/// list is not touched.
/// </summary>
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbSlot aRef = (dbSlot)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbSlot aRef = (dbSlot)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbLine is a style of Line
*
*******************************************************************************/
public class dbLine 
{
/// <summary>
/// A line groups slots through lSlot. Create sets mask, ignore and tag to zero, and nothing here
/// gives those ints a meaning.
/// </summary>
public dbLine() {}

public Pair bBox = new Pair();

public ArrayList lSlot = new ArrayList();
public int mask;
public int ignore;
public int tag;

public void Attach(ArrayList lLine)
{lLine.Add(this);}
/// <summary>
/// Always appends, with no check for an existing line.
/// </summary>
static public dbLine Create(ArrayList lLine)
{dbLine aRef = new dbLine();
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.mask = 0;
aRef.ignore = 0;
aRef.tag = 0;
lLine.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbLine aRef = (dbLine)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbLine aRef = (dbLine)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbColumn is a style of Column
*
*******************************************************************************/
public class dbColumn 
{
/// <summary>
/// Named like a view, so it follows the same Find-driven Create, CreateAny and CreateNew policies
/// over a column list. No factory sets number, which starts at zero.
/// </summary>
public dbColumn() {}

public string name;
public string aliasName;
public int number;
public ArrayList lWord = new ArrayList();
public void Attach(ArrayList lColumn)
{lColumn.Add(this);}
/// <summary>
/// Returns an existing column of the same name instead of adding one, so that column keeps its
/// aliasName and lWord.
/// </summary>
static public dbColumn Create(ArrayList lColumn, string name)
{dbColumn aRef = Find(name,lColumn);
if(aRef != null) return aRef;
aRef = new dbColumn();
aRef.name = "";
aRef.aliasName = "";
aRef.name = name;
lColumn.Add(aRef);
return aRef;}

static public dbColumn CreateAny(ArrayList lColumn, string name)
{dbColumn aRef = new dbColumn();
aRef.name = "";
aRef.aliasName = "";
aRef.name = name;
lColumn.Add(aRef);
return aRef;}

/// <summary>
/// Drops only the latest same-named column, taking its lWord with it, then appends an empty one;
/// earlier duplicates stay.
/// </summary>
static public dbColumn CreateNew(ArrayList lColumn, string name)
{dbColumn aRef = Find(name,lColumn);
if(aRef != null) aRef.Delete(lColumn);
aRef = new dbColumn();
aRef.name = "";
aRef.aliasName = "";
aRef.name = name;
lColumn.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbColumn aRef = (dbColumn)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbColumn aRef = (dbColumn)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Searches newest first and returns null when nothing matches, including on an empty list.
/// </summary>
static public dbColumn Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbColumn aRef = (dbColumn)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbIgnoreColumn is a style of IgnoreColumn
*
*******************************************************************************/
public class dbIgnoreColumn 
{
/// <summary>
/// Holds only a name and a box; the factories zero the box corners and match on name exactly as
/// dbColumn does.
/// </summary>
public dbIgnoreColumn() {}

public string name;

public Pair bBox = new Pair();
public void Attach(ArrayList lIgnoreColumn)
{lIgnoreColumn.Add(this);}
static public dbIgnoreColumn Create(ArrayList lIgnoreColumn, string name)
{dbIgnoreColumn aRef = Find(name,lIgnoreColumn);
if(aRef != null) return aRef;
aRef = new dbIgnoreColumn();
aRef.name = "";
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.name = name;
lIgnoreColumn.Add(aRef);
return aRef;}

static public dbIgnoreColumn CreateAny(ArrayList lIgnoreColumn, string name)
{dbIgnoreColumn aRef = new dbIgnoreColumn();
aRef.name = "";
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.name = name;
lIgnoreColumn.Add(aRef);
return aRef;}

/// <summary>
/// Removes at most one existing entry of this name before appending, so the list grows by one when
/// there was no match and stays the same size when there was.
/// </summary>
static public dbIgnoreColumn CreateNew(ArrayList lIgnoreColumn, string name)
{dbIgnoreColumn aRef = Find(name,lIgnoreColumn);
if(aRef != null) aRef.Delete(lIgnoreColumn);
aRef = new dbIgnoreColumn();
aRef.name = "";
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.name = name;
lIgnoreColumn.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbIgnoreColumn aRef = (dbIgnoreColumn)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbIgnoreColumn aRef = (dbIgnoreColumn)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Scans backward and returns the newest match, or null.
/// </summary>
static public dbIgnoreColumn Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbIgnoreColumn aRef = (dbIgnoreColumn)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbHCut is a style of HCut
*
*******************************************************************************/
public class dbHCut 
{
/// <summary>
/// Holds nothing but lPath, so Create is just construct-and-append, and each call adds a distinct
/// cut.
/// </summary>
public dbHCut() {}

public ArrayList lPath = new ArrayList();
public void Attach(ArrayList lHCut)
{lHCut.Add(this);}
static public dbHCut Create(ArrayList lHCut)
{dbHCut aRef = new dbHCut();
lHCut.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbHCut aRef = (dbHCut)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
/// <summary>
/// Delete on a list that lacks this cut leaves the list unchanged.
/// </summary>
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbHCut aRef = (dbHCut)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbVCut is a style of VCut
*
*******************************************************************************/
public class dbVCut 
{
/// <summary>
/// Mirrors dbHCut, with the same single lPath field and identical list handling.
/// </summary>
public dbVCut() {}

public ArrayList lPath = new ArrayList();
public void Attach(ArrayList lVCut)
{lVCut.Add(this);}
static public dbVCut Create(ArrayList lVCut)
{dbVCut aRef = new dbVCut();
lVCut.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbVCut aRef = (dbVCut)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
/// <summary>
/// Uses the same identity-based removal as dbHCut.Delete.
/// </summary>
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbVCut aRef = (dbVCut)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbTable is a style of Table
*
*******************************************************************************/
public class dbTable 
{
/// <summary>
/// A table groups its content through the ArrayList fields below. The factories set only name and
/// bBox, so tableType stays zero.
/// </summary>
public dbTable() {}

public string name;
public int tableType;

public Pair bBox = new Pair();

public ArrayList lSlot = new ArrayList();
public ArrayList lLine = new ArrayList();
public ArrayList lColumn = new ArrayList();
public ArrayList lIgnoreColumn = new ArrayList();
public ArrayList lRectangle = new ArrayList();
public ArrayList lPath = new ArrayList();
public ArrayList lLabel = new ArrayList();
public ArrayList lHCut = new ArrayList();
public ArrayList lVCut = new ArrayList();
public void Attach(ArrayList lTable)
{lTable.Add(this);}
/// <summary>
/// Find-or-create by name within the given table list; an existing table is returned with its child
/// lists untouched.
/// </summary>
static public dbTable Create(ArrayList lTable, string name)
{dbTable aRef = Find(name,lTable);
if(aRef != null) return aRef;
aRef = new dbTable();
aRef.name = "";
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.name = name;
lTable.Add(aRef);
return aRef;}

static public dbTable CreateAny(ArrayList lTable, string name)
{dbTable aRef = new dbTable();
aRef.name = "";
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.name = name;
lTable.Add(aRef);
return aRef;}

/// <summary>
/// The replacement starts with all nine child lists empty, and nothing is carried over from the
/// removed table. Callers still holding the old reference keep seeing its contents.
/// </summary>
static public dbTable CreateNew(ArrayList lTable, string name)
{dbTable aRef = Find(name,lTable);
if(aRef != null) aRef.Delete(lTable);
aRef = new dbTable();
aRef.name = "";
aRef.bBox.xy1.x = 0;
aRef.bBox.xy1.y = 0;
aRef.bBox.xy2.x = 0;
aRef.bBox.xy2.y = 0;
aRef.name = name;
lTable.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbTable aRef = (dbTable)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbTable aRef = (dbTable)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Ordinal match from the end of the list; returns null if no table has this name.
/// </summary>
static public dbTable Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbTable aRef = (dbTable)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbMessage is a style of Message
*
*******************************************************************************/
public class dbMessage 
{
/// <summary>
/// A message carries column, line, error and value. It has no name, so Create always appends, and
/// Move and Delete work by reference.
/// </summary>
public dbMessage() {}

public int column;
public int line;
public int error;
public string value;

public void Attach(ArrayList lMessage)
{lMessage.Add(this);}
/// <summary>
/// Sets value to an empty string, so a message that is never filled in reads as empty text rather
/// than null.
/// </summary>
static public dbMessage Create(ArrayList lMessage)
{dbMessage aRef = new dbMessage();
aRef.column = 0;
aRef.line = 0;
aRef.error = 0;
aRef.value = "";
lMessage.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbMessage aRef = (dbMessage)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbMessage aRef = (dbMessage)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
}
/******************************************************************************
*
* dbDecals is a style of Decals
*
*******************************************************************************/
public class dbDecals 
{
/// <summary>
/// Holds only a name, so the three factories differ solely in how they treat an existing entry of
/// that name.
/// </summary>
public dbDecals() {}

public string name;
public void Attach(ArrayList lDecals)
{lDecals.Add(this);}
static public dbDecals Create(ArrayList lDecals, string name)
{dbDecals aRef = Find(name,lDecals);
if(aRef != null) return aRef;
aRef = new dbDecals();
aRef.name = "";
aRef.name = name;
lDecals.Add(aRef);
return aRef;}

static public dbDecals CreateAny(ArrayList lDecals, string name)
{dbDecals aRef = new dbDecals();
aRef.name = "";
aRef.name = name;
lDecals.Add(aRef);
return aRef;}

/// <summary>
/// Removes the newest same-named entry, if any, and appends a fresh one at the end, so the entry's
/// position in the list changes.
/// </summary>
static public dbDecals CreateNew(ArrayList lDecals, string name)
{dbDecals aRef = Find(name,lDecals);
if(aRef != null) aRef.Delete(lDecals);
aRef = new dbDecals();
aRef.name = "";
aRef.name = name;
lDecals.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbDecals aRef = (dbDecals)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbDecals aRef = (dbDecals)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Returns the latest match or null.
/// </summary>
static public dbDecals Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbDecals aRef = (dbDecals)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbGates is a style of Gates
*
*******************************************************************************/
public class dbGates 
{
/// <summary>
/// A named group with gateType and two lists, lSignalPin and lDecals. No factory sets gateType,
/// which stays at zero.
/// </summary>
public dbGates() {}

public string name;
public int gateType;

public ArrayList lSignalPin = new ArrayList();
public ArrayList lDecals = new ArrayList();
public void Attach(ArrayList lGates)
{lGates.Add(this);}
/// <summary>
/// An existing gate of this name is returned as it is, so its lSignalPin and lDecals keep their
/// contents.
/// </summary>
static public dbGates Create(ArrayList lGates, string name)
{dbGates aRef = Find(name,lGates);
if(aRef != null) return aRef;
aRef = new dbGates();
aRef.name = "";
aRef.name = name;
lGates.Add(aRef);
return aRef;}

static public dbGates CreateAny(ArrayList lGates, string name)
{dbGates aRef = new dbGates();
aRef.name = "";
aRef.name = name;
lGates.Add(aRef);
return aRef;}

/// <summary>
/// After replacement the new gate starts with empty lSignalPin and lDecals; nothing is copied from
/// the removed one.
/// </summary>
static public dbGates CreateNew(ArrayList lGates, string name)
{dbGates aRef = Find(name,lGates);
if(aRef != null) aRef.Delete(lGates);
aRef = new dbGates();
aRef.name = "";
aRef.name = name;
lGates.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbGates aRef = (dbGates)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbGates aRef = (dbGates)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Newest match first; null if absent.
/// </summary>
static public dbGates Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbGates aRef = (dbGates)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbSymbol is a style of Symbol
*
*******************************************************************************/
public class dbSymbol 
{
/// <summary>
/// A named holder of an lGates list, handled by the same name-keyed factories.
/// </summary>
public dbSymbol() {}

public string name;

public ArrayList lGates = new ArrayList();
public void Attach(ArrayList lSymbol)
{lSymbol.Add(this);}
static public dbSymbol Create(ArrayList lSymbol, string name)
{dbSymbol aRef = Find(name,lSymbol);
if(aRef != null) return aRef;
aRef = new dbSymbol();
aRef.name = "";
aRef.name = name;
lSymbol.Add(aRef);
return aRef;}

static public dbSymbol CreateAny(ArrayList lSymbol, string name)
{dbSymbol aRef = new dbSymbol();
aRef.name = "";
aRef.name = name;
lSymbol.Add(aRef);
return aRef;}

/// <summary>
/// Replaces the latest same-named symbol with one whose lGates is empty.
/// </summary>
static public dbSymbol CreateNew(ArrayList lSymbol, string name)
{dbSymbol aRef = Find(name,lSymbol);
if(aRef != null) aRef.Delete(lSymbol);
aRef = new dbSymbol();
aRef.name = "";
aRef.name = name;
lSymbol.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbSymbol aRef = (dbSymbol)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbSymbol aRef = (dbSymbol)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Returns the newest symbol with this exact name, or null.
/// </summary>
static public dbSymbol Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbSymbol aRef = (dbSymbol)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}
/******************************************************************************
*
* dbInjected is a style of Injected
*
*******************************************************************************/
public class dbInjected 
{
/// <summary>
/// A named record carrying the value and mapName strings plus labelType, which no factory sets, so
/// it starts at zero.
/// </summary>
public dbInjected() {}

public string name;
public int labelType;
public string value;
public string mapName;
public void Attach(ArrayList lInjected)
{lInjected.Add(this);}
/// <summary>
/// Returns the existing entry if the name is already present, keeping its value and mapName;
/// callers that need new values must assign them after the call.
/// </summary>
static public dbInjected Create(ArrayList lInjected, string name)
{dbInjected aRef = Find(name,lInjected);
if(aRef != null) return aRef;
aRef = new dbInjected();
aRef.name = "";
aRef.value = "";
aRef.mapName = "";
aRef.name = name;
lInjected.Add(aRef);
return aRef;}

static public dbInjected CreateAny(ArrayList lInjected, string name)
{dbInjected aRef = new dbInjected();
aRef.name = "";
aRef.value = "";
aRef.mapName = "";
aRef.name = name;
lInjected.Add(aRef);
return aRef;}

/// <summary>
/// Replaces the latest same-named entry with one whose value and mapName are empty strings.
/// </summary>
static public dbInjected CreateNew(ArrayList lInjected, string name)
{dbInjected aRef = Find(name,lInjected);
if(aRef != null) aRef.Delete(lInjected);
aRef = new dbInjected();
aRef.name = "";
aRef.value = "";
aRef.mapName = "";
aRef.name = name;
lInjected.Add(aRef);
return aRef;}
public void Move(ArrayList from, ArrayList to)
{for(int i = from.Count - 1; i >= 0; i--) { dbInjected aRef = (dbInjected)from[i];
if(this == aRef)
	 {from.Remove(aRef); to.Add(aRef); return;}}
}
public void Delete(ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbInjected aRef = (dbInjected)from[i];
if(this == aRef)
	 {from.Remove(aRef); return;}}
}
/// <summary>
/// Matches with ordinal, case-sensitive equality from the end, so "Name" and "name" are different
/// keys.
/// </summary>
static public dbInjected Find(string name, ArrayList from)
{for(int i = from.Count - 1; i >= 0; i--) { dbInjected aRef = (dbInjected)from[i];
if(aRef.name == name) return aRef;}
return null;
}
}


}}}
