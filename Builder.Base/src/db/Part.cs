/*
 * Keeps plain in-memory records for parts, packages, libraries, timing data, files, display
 * entries and a few related items, each stored in an ArrayList that the caller owns and passes in.
 * Every class repeats the same helpers. Create returns the entry already carrying a name or
 * appends a new one. CreateAny always appends. CreateNew removes the last same-named entry before
 * appending. Find, Move and Delete scan a list from its end. No record holds a reference to its
 * own list, so each call takes the list, and every element is cast to the helper's own class while
 * scanning.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;

namespace Builder.Base.db
{
	/// <summary>
	/// Named display entry with a numeric label type, a value and a map name; name is the key that
	/// Find, Create and CreateNew match on, and instances live in a caller-supplied ArrayList such
	/// as the lDisplay fields of other records.
	/// </summary>
	public class dbDisplay
	{
		public string name;
		/// <summary>
		/// None of the factories below set labelType, so a new entry starts at 0 until a caller
		/// assigns it.
		/// </summary>
		public int labelType;
		public string value;
		public string mapName;

		#region Misc
		/// <summary>
		/// Appends this instance without any name or identity check, so attaching the same object
		/// twice leaves two references to it in the list.
		/// </summary>
		public void Attach(ArrayList lDisplay)
		{
			lDisplay.Add(this);            
		}

		/// <summary>
		/// Find-or-create: if an entry with this name exists it is returned unchanged and nothing
		/// is added. Otherwise a fresh entry is appended. With duplicates ["a"(first),
		/// "a"(second)], Find scans backwards, so the second is returned.
		/// </summary>
		public static dbDisplay Create(ArrayList lDisplay, string name)
		{
			dbDisplay retObj = Find(name, lDisplay);
			if (retObj != null) return retObj;
            
			retObj = new dbDisplay(); 
			// The strings start empty so a new entry never exposes a null value or map name; name
			// is then overwritten with the argument, so passing null still leaves name null.
			retObj.name = "";
			retObj.value = "";
			retObj.mapName = "";
			
			retObj.name = name;
			lDisplay.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Appends unconditionally, even when the name is taken, so the list can hold several
		/// entries with one name; later Find calls for that name return this newest one because
		/// they scan from the end.
		/// </summary>
		public static dbDisplay CreateAny(ArrayList lDisplay, string name)
		{
			dbDisplay retObj;
			retObj = new dbDisplay();
			retObj.name = "";
			retObj.value = "";
			retObj.mapName = "";
			
			retObj.name = name;
			lDisplay.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Replace-by-name: drops the entry Find returns, then appends a fresh one at the end. Only
		/// that single match, the last one, is removed, so with [x1, x2] both named "x" the result
		/// is [x1, new]. Callers still holding the removed object can use it, but it is no longer
		/// in the list.
		/// </summary>
		public static dbDisplay CreateNew(ArrayList lDisplay, string name)
		{
			dbDisplay retObj = Find(name, lDisplay);
			// Delete receives the same list Find searched, so it removes exactly the object just
			// found and not another with the same name.
			if (retObj != null ) retObj.Delete(lDisplay);

			retObj = new dbDisplay();
			retObj.name = "";
			retObj.value = "";
			retObj.mapName = "";
			
			retObj.name = name;
			lDisplay.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Moves this exact instance, matched by reference, from one list to the end of the other.
		/// If the instance is not in from, neither list changes. Both lists are expected to hold
		/// only dbDisplay objects, since each visited element is cast.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbDisplay z = (dbDisplay)from[n];
				// These classes define no != operator, so this is a reference comparison; two
				// entries with equal names are still different objects here.
				if (this != z) continue;
                
				// ArrayList.Remove drops the first element that Equals this object, which without
				// an Equals override means the same reference; if the object was attached twice,
				// the earlier slot goes and the later one stays.
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Removes one occurrence of this instance, matched by reference; when it is absent the
		/// call returns quietly without changing the list.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbDisplay z = (dbDisplay)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Scans from the last element to the first and returns the first name match it meets,
		/// which is the most recently added entry with that name. Returns null for an empty list or
		/// no match. String == is case-sensitive and ordinal, and a null name matches entries whose
		/// name is null.
		/// </summary>
		public static dbDisplay Find(string name, ArrayList from)
		{
			// Every visited element is cast to dbDisplay, so an object of another type in the list
			// throws InvalidCastException before any later match is reached.
			for (int n=from.Count-1; n>=0; n--)
			{
				dbDisplay z = (dbDisplay)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}

	/// <summary>
	/// Named record that owns its own display list and a second list; each instance creates fresh
	/// ArrayLists, so entries added to one record never show up in another.
	/// </summary>
	public class dbPptRecord
	{
		public string name;
		/// <summary>
		/// Any dbDisplay helper can take this list as its list argument, which keeps the display
		/// entries scoped to this record.
		/// </summary>
		public ArrayList lDisplay = new ArrayList();
		public ArrayList lInjected = new ArrayList();
		/// <summary>
		/// Appends without a duplicate check, like the other Attach methods.
		/// </summary>
		public void Attach(ArrayList lPptRecord)
		{
			lPptRecord.Add(this);
		}

		/// <summary>
		/// When the name is found, the existing record is returned with its display and injected
		/// lists intact; otherwise a record with empty lists is appended.
		/// </summary>
		public static dbPptRecord Create(ArrayList lPptRecord, string name)
		{
			dbPptRecord retObj = Find(name, lPptRecord);
			if (retObj != null) return retObj;
            
			retObj = new dbPptRecord();
			retObj.name = "";
			
			retObj.name = name;
			lPptRecord.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Always adds a new record, even for a name already present; Find then prefers this later
		/// one.
		/// </summary>
		public static dbPptRecord CreateAny(ArrayList lPptRecord, string name)
		{
			dbPptRecord retObj;
			retObj = new dbPptRecord();
			retObj.name = "";
			
			retObj.name = name;
			lPptRecord.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// The record being replaced leaves the list together with whatever its lDisplay and
		/// lInjected hold; the new record starts with empty lists, so nothing carries over.
		/// </summary>
		public static dbPptRecord CreateNew(ArrayList lPptRecord, string name)
		{
			dbPptRecord retObj = Find(name, lPptRecord);
			if (retObj != null ) retObj.Delete(lPptRecord);

			retObj = new dbPptRecord();
			retObj.name = "";
			
			retObj.name = name;
			lPptRecord.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Searches backwards for this instance. On a hit it is removed from from and appended to
		/// to, so it always lands last in the destination.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPptRecord z = (dbPptRecord)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Missing instances are ignored; only one occurrence is removed per call.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPptRecord z = (dbPptRecord)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Example: for [A, B, C] where A and C are both named "x", the scan starts at index 2,
		/// meets C first and returns it, never reaching A.
		/// </summary>
		public static dbPptRecord Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPptRecord z = (dbPptRecord)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
	}
    
	/// <summary>
	/// Named part record with string identifiers, an int mask and many per-instance lists (pins,
	/// views, attributes, gates, symbols, display entries, files and more), each created empty for
	/// every new object.
	/// </summary>
	public class dbPart
	{
		public string name;
		public string aliasName;
		/// <summary>
		/// None of the factories set mask, so it starts at 0.
		/// </summary>
		public int mask;
		public string Library;
		public string LP_Library;
		public string LP_Name;
		public string pdfFilePath;
		public string styleName;
		public string NegationCode;
		public string pptName;
		public ArrayList lPin = new ArrayList();
		public ArrayList lView = new ArrayList();
		public ArrayList lAttribute = new ArrayList();
		public ArrayList lConstraints = new ArrayList();
		public ArrayList lShapes = new ArrayList();
		public ArrayList lSignalPins = new ArrayList();
		public ArrayList lNCPins = new ArrayList();
		/// <summary>
		/// Unlike the other string fields, ulPartGuid is not set by Create, CreateAny or CreateNew,
		/// so it stays null on new parts until a caller assigns it.
		/// </summary>
		public string ulPartGuid;
		public ArrayList lGates = new ArrayList();
		public ArrayList lSymbol = new ArrayList();
		public ArrayList lPptRecord = new ArrayList();
		public ArrayList lDisplay = new ArrayList();
		public ArrayList lInjected = new ArrayList();
		public ArrayList lFile = new ArrayList();

		#region Misc
		/// <summary>
		/// Adds this part to the given list with no name or identity check.
		/// </summary>
		public void Attach(ArrayList lPart)
		{
			lPart.Add(this);            
		}

		/// <summary>
		/// Find-or-create by name: an existing part is returned with all its lists and strings
		/// unchanged. A new part gets empty strings for name, alias, library, style and the other
		/// text fields set below.
		/// </summary>
		public static dbPart Create(ArrayList lPart, string name)
		{
			dbPart retObj = Find(name, lPart);
			if (retObj != null) return retObj;
            
			retObj = new dbPart(); 
			// Every string set here starts as empty rather than null, so callers can compare or
			// concatenate them directly; name is replaced by the argument at the end.
			retObj.name = "";
			retObj.aliasName = "";
			retObj.Library = "";
			retObj.LP_Library = "";
			retObj.LP_Name = "";
			retObj.pdfFilePath = "";
			retObj.styleName = "";
			retObj.NegationCode = "";
			retObj.pptName = "";
			
			retObj.name = name;
			lPart.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Always appends, so several parts may share a name. Find returns the last one added.
		/// </summary>
		public static dbPart CreateAny(ArrayList lPart, string name)
		{
			dbPart retObj;
			retObj = new dbPart();
			retObj.name = "";
			retObj.aliasName = "";
			retObj.Library = "";
			retObj.LP_Library = "";
			retObj.LP_Name = "";
			retObj.pdfFilePath = "";
			retObj.styleName = "";
			retObj.NegationCode = "";
			retObj.pptName = "";
			
			retObj.name = name;
			lPart.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Replaces the last part with this name by a fresh one at the end of the list. The old
		/// part's pins, views and other lists are not copied, and earlier same-named parts stay
		/// where they are.
		/// </summary>
		public static dbPart CreateNew(ArrayList lPart, string name)
		{
			dbPart retObj = Find(name, lPart);
			if (retObj != null ) retObj.Delete(lPart);

			retObj = new dbPart();
			retObj.name = "";
			retObj.aliasName = "";
			retObj.Library = "";
			retObj.LP_Library = "";
			retObj.LP_Name = "";
			retObj.pdfFilePath = "";
			retObj.styleName = "";
			retObj.NegationCode = "";
			retObj.pptName = "";
			
			retObj.name = name;
			lPart.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Moves this part by reference to the end of to; if it is not in from, nothing changes.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPart z = (dbPart)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Removes one occurrence of this part by reference; a call for a part that is not in the
		/// list does nothing.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPart z = (dbPart)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Backward scan by exact, case-sensitive name; returns the newest match or null when the
		/// list is empty or has none.
		/// </summary>
		public static dbPart Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPart z = (dbPart)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}

	/// <summary>
	/// Named timing record with integer units, period and cycles, a Library string and per-instance
	/// table, view, attribute and file lists; the factories set only name and Library, so the three
	/// numbers start at 0.
	/// </summary>
	public class dbTiming
	{
		public string name;
		public int units;
		public int period;
		public int cycles;
		public string Library;
		public ArrayList lTable = new ArrayList();
		public ArrayList lView = new ArrayList();
		public ArrayList lAttribute = new ArrayList();
		public ArrayList lFile = new ArrayList();

		#region Misc
		public void Attach(ArrayList lTiming)
		{
			lTiming.Add(this);            
		}

		/// <summary>
		/// Returns an existing timing record by name unchanged; otherwise appends one whose Library
		/// is empty and whose lists are empty.
		/// </summary>
		public static dbTiming Create(ArrayList lTiming, string name)
		{
			dbTiming retObj = Find(name, lTiming);
			if (retObj != null) return retObj;
            
			retObj = new dbTiming(); 
			retObj.name = "";
			retObj.Library = "";
			
			retObj.name = name;
			lTiming.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Unconditional append; duplicates by name are allowed, and the newest one shadows older
		/// ones in Find.
		/// </summary>
		public static dbTiming CreateAny(ArrayList lTiming, string name)
		{
			dbTiming retObj;
			retObj = new dbTiming();
			retObj.name = "";
			retObj.Library = "";
			
			retObj.name = name;
			lTiming.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Removes only the last timing record with this name, with its table contents, before
		/// appending the new one.
		/// </summary>
		public static dbTiming CreateNew(ArrayList lTiming, string name)
		{
			dbTiming retObj = Find(name, lTiming);
			if (retObj != null ) retObj.Delete(lTiming);

			retObj = new dbTiming();
			retObj.name = "";
			retObj.Library = "";
			
			retObj.name = name;
			lTiming.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// The instance is matched by reference, so a different record with the same name is never
		/// moved.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbTiming z = (dbTiming)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Matched by reference; absent instances leave the list untouched.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbTiming z = (dbTiming)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Example: in [t1 "fast", t2 "slow"], Find("fast") checks index 1 ("slow") first, then
		/// index 0, and returns t1; Find("Fast") returns null because the match is case-sensitive.
		/// </summary>
		public static dbTiming Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbTiming z = (dbTiming)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}

	/// <summary>
	/// Named library record with alias, path, a libraryType and a vendor number, holding part,
	/// package, padstack, fiducial and attribute lists; libraryType and vendor are not set by the
	/// factories and start at 0.
	/// </summary>
	public class dbLibrary
	{
		public string name;
		public string aliasName;
		public string path;
		public int libraryType;
		public ArrayList lPart = new ArrayList();
		public ArrayList lPack = new ArrayList();
		public ArrayList lPadStack = new ArrayList();
		public ArrayList lFiducial = new ArrayList();
		public ArrayList lAttribute = new ArrayList();
		public int vendor;

		#region Misc
		public void Attach(ArrayList lLibrary)
		{
			lLibrary.Add(this);            
		}

		/// <summary>
		/// Find-or-create: a library already in the list keeps its parts and packages; a new one
		/// gets empty alias and path.
		/// </summary>
		public static dbLibrary Create(ArrayList lLibrary, string name)
		{
			dbLibrary retObj = Find(name, lLibrary);
			if (retObj != null) return retObj;
            
			retObj = new dbLibrary(); 
			retObj.name = "";
			retObj.aliasName = "";
			retObj.path = "";
			
			retObj.name = name;
			lLibrary.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Always appends a new library, even with a duplicate name.
		/// </summary>
		public static dbLibrary CreateAny(ArrayList lLibrary, string name)
		{
			dbLibrary retObj;
			retObj = new dbLibrary();
			retObj.name = "";
			retObj.aliasName = "";
			retObj.path = "";
			
			retObj.name = name;
			lLibrary.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// The library removed here takes its lPart, lPack and other lists out with it; the
		/// replacement starts empty.
		/// </summary>
		public static dbLibrary CreateNew(ArrayList lLibrary, string name)
		{
			dbLibrary retObj = Find(name, lLibrary);
			if (retObj != null ) retObj.Delete(lLibrary);

			retObj = new dbLibrary();
			retObj.name = "";
			retObj.aliasName = "";
			retObj.path = "";
			
			retObj.name = name;
			lLibrary.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Moves this library by reference to the end of to; a call for one not in from changes
		/// nothing.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbLibrary z = (dbLibrary)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Removes a single occurrence by reference; a no-op when absent.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbLibrary z = (dbLibrary)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Returns the latest library with this name, or null.
		/// </summary>
		public static dbLibrary Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbLibrary z = (dbLibrary)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}
    
	/// <summary>
	/// Named part-library record with path, libraryType and part, package, timing and attribute
	/// lists; libraryType is left at 0 by the factories.
	/// </summary>
	public class dbPartLib
	{
		public string name;
		public string path;
		public int libraryType;
		public ArrayList lPart = new ArrayList();
		public ArrayList lPack = new ArrayList();
		public ArrayList lTiming = new ArrayList();
		public ArrayList lAttribute = new ArrayList();

		#region Misc
		public void Attach(ArrayList lPartLib)
		{
			lPartLib.Add(this);            
		}

		/// <summary>
		/// Returns the existing entry for this name or appends a new one with an empty path.
		/// </summary>
		public static dbPartLib Create(ArrayList lPartLib, string name)
		{
			dbPartLib retObj = Find(name, lPartLib);
			if (retObj != null) return retObj;
            
			retObj = new dbPartLib(); 
			retObj.name = "";
			retObj.path = "";
			
			retObj.name = name;
			lPartLib.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Appends without looking for an existing name.
		/// </summary>
		public static dbPartLib CreateAny(ArrayList lPartLib, string name)
		{
			dbPartLib retObj;
			retObj = new dbPartLib();
			retObj.name = "";
			retObj.path = "";
			
			retObj.name = name;
			lPartLib.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Drops one existing entry with this name, the last, then appends a fresh one; other
		/// duplicates remain.
		/// </summary>
		public static dbPartLib CreateNew(ArrayList lPartLib, string name)
		{
			dbPartLib retObj = Find(name, lPartLib);
			if (retObj != null ) retObj.Delete(lPartLib);

			retObj = new dbPartLib();
			retObj.name = "";
			retObj.path = "";
			
			retObj.name = name;
			lPartLib.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Reference-based move; the object keeps its lists and is placed last in to.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPartLib z = (dbPartLib)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Removes one occurrence by reference, ignoring absent instances.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPartLib z = (dbPartLib)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Backward scan; the newest entry with the name wins, null otherwise.
		/// </summary>
		public static dbPartLib Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPartLib z = (dbPartLib)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}

	/// <summary>
	/// Summary description for File.
	/// </summary>
	public class dbFile
	{
		/// <summary>
		/// Lookup key for Find, Create and CreateNew; path and fileType are separate and never
		/// compared.
		/// </summary>
		public string name;
		public string path;
		/// <summary>
		/// The factories leave fileType at 0.
		/// </summary>
		public int fileType;

		#region Misc
		public void Attach(ArrayList lFile)
		{
			lFile.Add(this);            
		}

		/// <summary>
		/// Returns an existing file entry by name; otherwise appends one with an empty path.
		/// </summary>
		public static dbFile Create(ArrayList lFile, string name)
		{
			dbFile retObj = Find(name, lFile);
			if (retObj != null) return retObj;
            
			retObj = new dbFile(); 
			retObj.name = "";
			retObj.path = "";
			
			retObj.name = name;
			lFile.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Always appends, so the same name may appear several times.
		/// </summary>
		public static dbFile CreateAny(ArrayList lFile, string name)
		{
			dbFile retObj;
			retObj = new dbFile();
			retObj.name = "";
			retObj.path = "";
			
			retObj.name = name;
			lFile.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Replaces only the last file entry with this name; earlier duplicates stay in the list.
		/// </summary>
		public static dbFile CreateNew(ArrayList lFile, string name)
		{
			dbFile retObj = Find(name, lFile);
			if (retObj != null ) retObj.Delete(lFile);

			retObj = new dbFile();
			retObj.name = "";
			retObj.path = "";
			
			retObj.name = name;
			lFile.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Moves this entry by reference to the end of to; if it is not in from, both lists are
		/// unchanged.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbFile z = (dbFile)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// One occurrence is removed per call, by reference.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbFile z = (dbFile)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Case-sensitive name match from the end of the list; null when nothing matches.
		/// </summary>
		public static dbFile Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbFile z = (dbFile)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}

	/// <summary>
	/// Summary description for NonPropogated.
	/// </summary>
	public class dbNonPropogated
	{
		/// <summary>
		/// The only field; all helpers match on it, so a record here is identified purely by this
		/// string.
		/// </summary>
		public string name;

		#region Misc
		public void Attach(ArrayList lNonPropogated)
		{
			lNonPropogated.Add(this);            
		}

		/// <summary>
		/// Returns the existing entry or appends one; with only a name stored, calling it
		/// repeatedly with one name keeps a single entry.
		/// </summary>
		public static dbNonPropogated Create(ArrayList lNonPropogated, string name)
		{
			dbNonPropogated retObj = Find(name, lNonPropogated);
			if (retObj != null) return retObj;
            
			retObj = new dbNonPropogated(); 
			retObj.name = "";
			
			retObj.name = name;
			lNonPropogated.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Appends even if the name exists, allowing duplicate names.
		/// </summary>
		public static dbNonPropogated CreateAny(ArrayList lNonPropogated, string name)
		{
			dbNonPropogated retObj;
			retObj = new dbNonPropogated();
			retObj.name = "";
			
			retObj.name = name;
			lNonPropogated.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Removes the last entry with this name and appends a fresh one, which in practice moves
		/// that name to the end of the list.
		/// </summary>
		public static dbNonPropogated CreateNew(ArrayList lNonPropogated, string name)
		{
			dbNonPropogated retObj = Find(name, lNonPropogated);
			if (retObj != null ) retObj.Delete(lNonPropogated);

			retObj = new dbNonPropogated();
			retObj.name = "";
			
			retObj.name = name;
			lNonPropogated.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Matched by reference, so a different object with the same name is not moved.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbNonPropogated z = (dbNonPropogated)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Absent instances are ignored.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbNonPropogated z = (dbNonPropogated)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Returns the newest matching entry, or null on an empty list.
		/// </summary>
		public static dbNonPropogated Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbNonPropogated z = (dbNonPropogated)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}

	/// <summary>
	/// Named package record with many string settings, integer dimensions and counts, an origin
	/// point and per-instance lists for views, constraints, attributes, files, padstacks,
	/// fiducials, families, thermals and eight variance lists.
	/// </summary>
	public class dbPack
	{
		public string name;
		public string assignedName;
		public int useSetting;
		public int useCalculatorSetting;
		public int state;
		public int Origin_Offset_X;
		public int Origin_Offset_Y;
		public string Alt_Pin_List;
		public int mask;
		public int units;
		public string Category;
		public string picture;
		public string Family;
		public string Calculator;
		public string Units;
		public string Library;
		public string Jedec_Name;
		public string Description;
		public string Mfg;
		public string Mfg_Pkg_Name;
		public string Mfg_Pkg_Code;
		public string Mfg_Pkg_Desc;
		public string Address;
		public string buildInfo;
		public string compInfo;
		public string npInfo;
		public string Fiducial;
		public string Thermal;
		public string Terminal;
		public string Body_Orientation;
		public string Pin_Rotated;
		public string Pin_Mirror_Horiz;
		public string Pin_Mirror_Vert;
		public string Setting;
		public string Polarity_Marker;
		public int Polarity_Angle;
		public int Polarity_Key_Width;
		public int Polarity_Key_Height;
		public string Pin_1_Start;
		public string Pin_1_Is_Mechanical;
		public string Pad_2_Location;
		public int Pin_1_Start_Angle;
		public int Pins_Total;
		public int Pins_Search;
		public int Pin_Pitch;
		public int Pin_Pitch_X;
		public int Pin_Pitch_Y;
		public int Pins_A;
		public int Pins_B;
		public int Pins_Row_1;
		public int Pins_Row_2;
		public int Pins_Row_3;
		public int Pins_Row_4;
		public int Pins_Row_5;
		public int Pins_Row_6;
		public int Pins_A2;
		public int Pins_B2;
		public string Pins_Offset_1;
		public string Pins_Offset_2;
		public string Pins_Offset_3;
		public string Pins_Offset_4;
		public string Pins_Offset_5;
		public string Pins_Offset_6;
		public string Pin_Center;
		public int Pins_Left;
		public int Pins_Bottom;
		public int Pins_Right;
		public int Pins_Top;
		public int Pin_Step_Left;
		public int Pin_Step_Right;
		public int Pull_Back;
		public int A_Min;
		public int A_Max;
		public int A_Nom;
		public int B_Min;
		public int B_Max;
		public int B_Nom;
		public string Calculate_T_Value;
		public int T;
		public int T_2;
		public int T_Min;
		public int T_Max;
		public int T_Nom;
		public int T2_Min;
		public int T2_Max;
		public int T2_Nom;
		public int T3_Min;
		public int W;
		public int W_2;
		public int W_Min;
		public int W_Max;
		public int W_Nom;
		public int W2_Min;
		public int W2_Max;
		public int W2_Nom;
		public int T_Thermal;
		public int W_Thermal;
		public int Paste_Mask_Reduce;
		public int Rd_Thermal;
		public int Ch_Thermal;
		public int H_Max;
		public int H_Max_Offset;
		public int K_Height;
		public int K_Width;
		public int TC;
		public int S;
		public int S1_Min;
		public int S1_Max;
		public int S1_Nom;
		public int S2_Min;
		public int S2_Max;
		public int S2_Nom;
		public int L_Min;
		public int L_Max;
		public int L_Nom;
		public int L1_Min;
		public int L1_Max;
		public int L1_Nom;
		public int L2_Min;
		public int L2_Max;
		public int L2_Nom;
		public string Ball_Type;
		public int Ball_Size;
		public int Lead_Size;
		public int Lead_Size_Min;
		public int Lead_Size_Max;
		public int Lead_Size_X;
		public int Lead_Size_Y;
		public int Thru_Hole_Wire_Length;
		public int Thickness;
		public string Mount_Style;
		public string Body_Style;
		public string Include_Flange;
		public string LED_Color;
		public string Sections;
		public string Pin_Syntax;
		public int A;
		public int B;
		public int C;
		public int D;
		public int E;
		public int F;
		public int G;
		public int H;
		public int J;
		public int K;
		public int A_2;
		public int B_2;
		public int Mount_Pins;
		public int Mount_Annular_Ring;
		public int Mount_Drill_Size;
		public int Mount_Size_T;
		public int Mount_Size_W;
		/// <summary>
		/// Initialised per instance; the factories also reset its x and y to 0.
		/// </summary>
		public Point origin = new Point();
		public ArrayList lView = new ArrayList();
		public ArrayList lConstraint = new ArrayList();
		public ArrayList lAttribute = new ArrayList();
		public ArrayList lFile = new ArrayList();
		public ArrayList lNonPropogated = new ArrayList();
		public int Courtyard_Excess;
		public int Naming_Place_Grid;
		public int padShapeOverride;
		public string Pad_Shape;
		public string Pad_Shape_Pin_1;
		public string Pin_Style;
		public int Pin_Thickness;
		public int Pin_Body_Height;
		public ArrayList lPadStack = new ArrayList();
		public ArrayList lFiducial = new ArrayList();
		public ArrayList lFamily = new ArrayList();
		public ArrayList lThermal = new ArrayList();		
		public ArrayList lVariance1 = new ArrayList();
		public ArrayList lVariance2 = new ArrayList();
		public ArrayList lVariance3 = new ArrayList();
		public ArrayList lVariance4 = new ArrayList();
		public ArrayList lVariance5 = new ArrayList();
		public ArrayList lVariance6 = new ArrayList();
		public ArrayList lVariance7 = new ArrayList();
		public ArrayList lVariance8 = new ArrayList();
		/// <summary>
		/// Not set by the factories, so it starts at 0 on every new package.
		/// </summary>
		public int lastVarianceSeq;
		public string origin_pin;
		public string originType;

		#region Misc
		public void Attach(ArrayList lPack)
		{
			lPack.Add(this);            
		}

		/// <summary>
		/// Find-or-create by name: an existing package is returned with its dimensions, settings
		/// and lists intact. A new one gets empty strings, a zero origin and default zero integers,
		/// then the requested name.
		/// </summary>
		public static dbPack Create(ArrayList lPack, string name)
		{
			dbPack retObj = Find(name, lPack);
			if (retObj != null) return retObj;
            
			retObj = new dbPack(); 
			retObj.name = "";
			retObj.assignedName = "";
			retObj.Alt_Pin_List = "";
			retObj.Category = "";
			retObj.picture = "";
			retObj.Family = "";
			retObj.Calculator = "";
			retObj.Units = "";
			retObj.Library = "";
			retObj.Jedec_Name = "";
			retObj.Description = "";
			retObj.Mfg = "";
			retObj.Mfg_Pkg_Name = "";
			retObj.Mfg_Pkg_Code = "";
			retObj.Mfg_Pkg_Desc = "";
			retObj.Address = "";
			retObj.buildInfo = "";
			retObj.compInfo = "";
			retObj.npInfo = "";
			retObj.Fiducial = "";
			retObj.Thermal = "";
			retObj.Terminal = "";
			retObj.Body_Orientation = "";
			retObj.Pin_Rotated = "";
			retObj.Pin_Mirror_Horiz = "";
			retObj.Pin_Mirror_Vert = "";
			retObj.Setting = "";
			retObj.Polarity_Marker = "";
			retObj.Pin_1_Start = "";
			retObj.Pin_1_Is_Mechanical = "";
			retObj.Pad_2_Location = "";
			retObj.Pins_Offset_1 = "";
			retObj.Pins_Offset_2 = "";
			retObj.Pins_Offset_3 = "";
			retObj.Pins_Offset_4 = "";
			retObj.Pins_Offset_5 = "";
			retObj.Pins_Offset_6 = "";
			retObj.Pin_Center = "";
			retObj.Calculate_T_Value = "";
			retObj.Ball_Type = "";
			retObj.Mount_Style = "";
			retObj.Body_Style = "";
			retObj.Include_Flange = "";
			retObj.LED_Color = "";
			retObj.Sections = "";
			retObj.Pin_Syntax = "";
			retObj.Pad_Shape = "";
			retObj.Pad_Shape_Pin_1 = "";
			retObj.Pin_Style = "";
			// Zeroing the origin here keeps a fresh package's origin at 0,0 regardless of how
			// Point initialises it.
			retObj.origin.x = 0;
			retObj.origin.y = 0;
			retObj.origin_pin = "";
			retObj.originType = "";

			retObj.name = name;
			lPack.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Same initialisation as Create but without the name lookup, so it always appends and may
		/// create a duplicate name.
		/// </summary>
		public static dbPack CreateAny(ArrayList lPack, string name)
		{
			dbPack retObj;
			retObj = new dbPack();
			retObj.name = "";
			retObj.assignedName = "";
			retObj.Alt_Pin_List = "";
			retObj.Category = "";
			retObj.picture = "";
			retObj.Family = "";
			retObj.Calculator = "";
			retObj.Units = "";
			retObj.Library = "";
			retObj.Jedec_Name = "";
			retObj.Description = "";
			retObj.Mfg = "";
			retObj.Mfg_Pkg_Name = "";
			retObj.Mfg_Pkg_Code = "";
			retObj.Mfg_Pkg_Desc = "";
			retObj.Address = "";
			retObj.buildInfo = "";
			retObj.compInfo = "";
			retObj.npInfo = "";
			retObj.Fiducial = "";
			retObj.Thermal = "";
			retObj.Terminal = "";
			retObj.Body_Orientation = "";
			retObj.Pin_Rotated = "";
			retObj.Pin_Mirror_Horiz = "";
			retObj.Pin_Mirror_Vert = "";
			retObj.Setting = "";
			retObj.Polarity_Marker = "";
			retObj.Pin_1_Start = "";
			retObj.Pin_1_Is_Mechanical = "";
			retObj.Pad_2_Location = "";
			retObj.Pins_Offset_1 = "";
			retObj.Pins_Offset_2 = "";
			retObj.Pins_Offset_3 = "";
			retObj.Pins_Offset_4 = "";
			retObj.Pins_Offset_5 = "";
			retObj.Pins_Offset_6 = "";
			retObj.Pin_Center = "";
			retObj.Calculate_T_Value = "";
			retObj.Ball_Type = "";
			retObj.Mount_Style = "";
			retObj.Body_Style = "";
			retObj.Include_Flange = "";
			retObj.LED_Color = "";
			retObj.Sections = "";
			retObj.Pin_Syntax = "";
			retObj.Pad_Shape = "";
			retObj.Pad_Shape_Pin_1 = "";
			retObj.Pin_Style = "";
			retObj.origin.x = 0;
			retObj.origin.y = 0;
			retObj.origin_pin = "";
			retObj.originType = "";
			
			retObj.name = name;
			lPack.Add(retObj);
			return retObj;
		}

		/// <summary>
		/// Replaces the last package with this name: the old one, with all its lists and
		/// dimensions, is removed, and a blank package is appended in its place at the end.
		/// </summary>
		public static dbPack CreateNew(ArrayList lPack, string name)
		{
			dbPack retObj = Find(name, lPack);
			if (retObj != null ) retObj.Delete(lPack);

			retObj = new dbPack();
			retObj.name = "";
			retObj.assignedName = "";
			retObj.Alt_Pin_List = "";
			retObj.Category = "";
			retObj.picture = "";
			retObj.Family = "";
			retObj.Calculator = "";
			retObj.Units = "";
			retObj.Library = "";
			retObj.Jedec_Name = "";
			retObj.Description = "";
			retObj.Mfg = "";
			retObj.Mfg_Pkg_Name = "";
			retObj.Mfg_Pkg_Code = "";
			retObj.Mfg_Pkg_Desc = "";
			retObj.Address = "";
			retObj.buildInfo = "";
			retObj.compInfo = "";
			retObj.npInfo = "";
			retObj.Fiducial = "";
			retObj.Thermal = "";
			retObj.Terminal = "";
			retObj.Body_Orientation = "";
			retObj.Pin_Rotated = "";
			retObj.Pin_Mirror_Horiz = "";
			retObj.Pin_Mirror_Vert = "";
			retObj.Setting = "";
			retObj.Polarity_Marker = "";
			retObj.Pin_1_Start = "";
			retObj.Pin_1_Is_Mechanical = "";
			retObj.Pad_2_Location = "";
			retObj.Pins_Offset_1 = "";
			retObj.Pins_Offset_2 = "";
			retObj.Pins_Offset_3 = "";
			retObj.Pins_Offset_4 = "";
			retObj.Pins_Offset_5 = "";
			retObj.Pins_Offset_6 = "";
			retObj.Pin_Center = "";
			retObj.Calculate_T_Value = "";
			retObj.Ball_Type = "";
			retObj.Mount_Style = "";
			retObj.Body_Style = "";
			retObj.Include_Flange = "";
			retObj.LED_Color = "";
			retObj.Sections = "";
			retObj.Pin_Syntax = "";
			retObj.Pad_Shape = "";
			retObj.Pad_Shape_Pin_1 = "";
			retObj.Pin_Style = "";
			retObj.origin.x = 0;
			retObj.origin.y = 0;
			retObj.origin_pin = "";
			retObj.originType = "";
			
			retObj.name = name;
			lPack.Add(retObj);
			return retObj;           
		}

		/// <summary>
		/// Moves this package by reference to the end of to; nothing changes if it is not in from.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPack z = (dbPack)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				to.Add(z);
				return;
			}
		}
        
		/// <summary>
		/// Removes one occurrence of this package by reference; a no-op when it is absent.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPack z = (dbPack)from[n];
				if (this != z) continue;
                
				from.Remove(z);
				return;
			}
		}

		/// <summary>
		/// Returns the most recently added package with this exact name, or null.
		/// </summary>
		public static dbPack Find(string name, ArrayList from)
		{
			for (int n=from.Count-1; n>=0; n--)
			{
				dbPack z = (dbPack)from[n];
				if (z.name==name) return z;
			}
            
			return null;
		}
		#endregion        
	}
}
