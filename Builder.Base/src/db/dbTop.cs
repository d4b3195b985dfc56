/*
 * Keeps the in-memory records of a design database in plain ArrayLists, with one class per record
 * kind and a plural class that only wraps a list of those records. Every class has the same list
 * helpers: Attach and Create append an object to a list the caller supplies, Move transfers one
 * instance by reference between two lists, and Delete removes it. Named kinds also offer Find,
 * which scans backward by name, and three creators that differ only on duplicates: Create reuses a
 * match, CreateAny always appends, and CreateNew removes one match first. dbTop gathers the
 * top-level lists, and some kinds add CreateFirst, which inserts at index 0 instead of appending.
 */
using System.Collections;

namespace Builder.Base.db
{
	/// <summary>
	/// A named document record. Its strings stay null until one of the static creators sets them to
	/// empty, so an instance built with new and then attached keeps null fields.
	/// </summary>
	public class dbDocument
	{
		/// <summary>
		/// Key used by Find, Create and CreateNew. It is compared with string ==, so a match must
		/// be exact and case-sensitive.
		/// </summary>
		public string					name;
		public string					address;
		public string					picture;
		public string					docAddress;
		/// <summary>
		/// Starts empty for each instance; none of the creators or list helpers in this class add
		/// to it.
		/// </summary>
		public System.Collections.ArrayList lDocument = new System.Collections.ArrayList();

		/// <summary>
		/// Appends this object without checking whether it is already in the list. Calling it twice
		/// leaves two entries for one instance, and a later Move or Delete takes out only one of
		/// them.
		/// </summary>
		public void Attach(System.Collections.ArrayList lDocument)
		{	lDocument.Add(this);	}

		/// <summary>
		/// Returns the existing record when Find sees the name in lDocument and leaves its fields
		/// untouched. Otherwise it builds a record, blanks its strings, stores the name and appends
		/// it. Example: two calls with "A" on an empty list leave one entry, and both calls return
		/// the same object.
		/// </summary>
		public static dbDocument Create(System.Collections.ArrayList lDocument,string name)
		{
			dbDocument		pdbDocument;

			// The assignment inside the test keeps the found object for the early return. On a
			// null result the method falls through, and the local is overwritten with the new
			// record.
			if ((pdbDocument = dbDocument.Find(name,lDocument)) != null)
				return(pdbDocument);

			pdbDocument						= new dbDocument();
			// Blanking every string first means callers reading address, picture or docAddress get
			// "" rather than null.
			pdbDocument.name				= "";
			pdbDocument.address				= "";
			pdbDocument.picture				= "";
			pdbDocument.docAddress			= "";

			// The name is written after the blanking, so a null argument is stored as null, and a
			// later Find(null, ...) matches it.
			pdbDocument.name				= name;

			// The record goes at the end, so the newest one has the highest index and is the first
			// one Find reaches.
			lDocument.Add(pdbDocument);

			return(pdbDocument);
		}

		/// <summary>
		/// Builds the record the same way as Create but skips the Find check, so repeated names
		/// pile up. CreateAny called twice with "A" leaves two entries, and Find then returns the
		/// second one added.
		/// </summary>
		public static dbDocument CreateAny(System.Collections.ArrayList lDocument,string name)
		{
			dbDocument		pdbDocument;

			pdbDocument						= new dbDocument();
			pdbDocument.name				= "";
			pdbDocument.address				= "";
			pdbDocument.picture				= "";
			pdbDocument.docAddress			= "";

			pdbDocument.name				= name;

			lDocument.Add(pdbDocument);

			return(pdbDocument);
		}

		/// <summary>
		/// Replaces instead of reusing: a record found under the name is removed before a fresh one
		/// is appended. Only the record Find returns is removed. If CreateAny had left two entries
		/// named "A", the list ends holding the older one plus the new one.
		/// </summary>
		public static dbDocument CreateNew(System.Collections.ArrayList lDocument,string name)
		{
			dbDocument		pdbDocument;

			// The old object is only taken out of lDocument. Other references to it keep working
			// and still hold its data.
			if ((pdbDocument = dbDocument.Find(name,lDocument)) != null)
				pdbDocument.Delete(lDocument);

			pdbDocument						= new dbDocument();
			pdbDocument.name				= "";
			pdbDocument.address				= "";
			pdbDocument.picture				= "";
			pdbDocument.docAddress			= "";

			pdbDocument.name				= name;

			lDocument.Add(pdbDocument);

			return(pdbDocument);
		}

		/// <summary>
		/// Searches from the last index down for this exact instance, compared by reference rather
		/// than by name. It removes the instance and appends it to the end of to. If the instance
		/// is not in from, neither list changes. When from and to are the same list, the object
		/// moves to the end: a.Move(L, L) on [a, b, c] gives [b, c, a].
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbDocument		pdbDocument;

			// Every element is cast to dbDocument, so a list holding another type throws
			// InvalidCastException when the scan reaches that element.
			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbDocument					= (dbDocument)from[i];
				if (this == pdbDocument)
				{
					// ArrayList.Remove drops the first element equal to the argument. This class
					// defines no Equals, so that is the first reference to this instance, which
					// can sit at a lower index than i if the instance was attached twice.
					from.Remove(pdbDocument);
					to.Add(pdbDocument);
					// The break limits the transfer to one entry even when the instance appears
					// more than once.
					break;
				}
			}
		}

		/// <summary>
		/// Uses the same reference scan as Move but adds the object nowhere. An object that is not
		/// in from is ignored without an exception.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbDocument		pdbDocument;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbDocument					= (dbDocument)from[i];
				if (this == pdbDocument)
				{
					from.Remove(pdbDocument);
					break;
				}
			}
		}

		/// <summary>
		/// Walks from the end toward index 0 and returns the first name match, which is the most
		/// recently appended record with that name. Returns null when nothing matches or the list
		/// is empty.
		/// </summary>
		public static dbDocument Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbDocument		pdbDocument;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbDocument					= (dbDocument)from[i];
				// A null element in from would throw here when its name is read. The creators
				// never append null, but Attach-style callers could.
				if (pdbDocument.name == name)
					return(pdbDocument);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper that holds one list of documents. It has no name, so it offers no Find, and its
	/// Create never reuses an existing wrapper.
	/// </summary>
	public class dbDocuments
	{
		public System.Collections.ArrayList lDocument = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lDocuments)
		{	lDocuments.Add(this);	}

        /// <summary>
        /// Each call appends a separate wrapper with its own empty lDocument, so two calls give two
        /// independent lists.
        /// </summary>
        public static dbDocuments Create(System.Collections.ArrayList lDocuments)
		{
			dbDocuments pdbDocuments = new dbDocuments();
			lDocuments.Add(pdbDocuments);
			return(pdbDocuments);
		}
		
		/// <summary>
		/// Same transfer rule as dbDocument.Move: scan from the end for this reference, remove one
		/// occurrence, append it to the end of to, then stop.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbDocuments		pdbDocuments;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbDocuments				= (dbDocuments)from[i];
				if (this == pdbDocuments)
				{
					from.Remove(pdbDocuments);
					to.Add(pdbDocuments);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper from the outer list. The records in its lDocument
		/// stay inside the wrapper object.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbDocuments		pdbDocuments;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbDocuments				= (dbDocuments)from[i];
				if (this == pdbDocuments)
				{
					from.Remove(pdbDocuments);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Root container that groups the top-level lists. Each instance gets its own empty lists, and
	/// its Move and Delete act only on the root object, never on these contents.
	/// </summary>
	public class dbTop
	{
		/// <summary>
		/// All these fields are untyped ArrayLists, so the kind of each one's elements is set only
		/// by what callers add. Passing one to another class's helper throws at that helper's cast
		/// if the contents differ in type.
		/// </summary>
		public System.Collections.ArrayList lPartLib = new System.Collections.ArrayList();
		public System.Collections.ArrayList lLibrary = new System.Collections.ArrayList();
		public System.Collections.ArrayList lTable = new System.Collections.ArrayList();
		public System.Collections.ArrayList lPart = new System.Collections.ArrayList();
		public System.Collections.ArrayList lPack = new System.Collections.ArrayList();
		public System.Collections.ArrayList lPadStack = new System.Collections.ArrayList();
		public System.Collections.ArrayList lView = new System.Collections.ArrayList();
		public System.Collections.ArrayList lWireLayer = new System.Collections.ArrayList();
		public System.Collections.ArrayList lWire = new System.Collections.ArrayList();
		public System.Collections.ArrayList lVia = new System.Collections.ArrayList();
		public System.Collections.ArrayList lList = new System.Collections.ArrayList();
		/// <summary>
		/// The numbered undo lists and lUndoObjs are separate, independent lists; nothing in this
		/// class moves entries between them.
		/// </summary>
		public System.Collections.ArrayList lUndo = new System.Collections.ArrayList();
		public System.Collections.ArrayList lUndo1 = new System.Collections.ArrayList();
		public System.Collections.ArrayList lUndo2 = new System.Collections.ArrayList();
		public System.Collections.ArrayList lUndo3 = new System.Collections.ArrayList();
		public System.Collections.ArrayList lUndo4 = new System.Collections.ArrayList();
		public System.Collections.ArrayList lUndoObjs = new System.Collections.ArrayList();
		public System.Collections.ArrayList lMessage = new System.Collections.ArrayList();
		public System.Collections.ArrayList lLayerTables = new System.Collections.ArrayList();
		public System.Collections.ArrayList lStyle = new System.Collections.ArrayList();
		public System.Collections.ArrayList lPacks = new System.Collections.ArrayList();
		public System.Collections.ArrayList lThermalPads = new System.Collections.ArrayList();
		public System.Collections.ArrayList lDrillTables = new System.Collections.ArrayList();
		public System.Collections.ArrayList lSettings = new System.Collections.ArrayList();
		public System.Collections.ArrayList lRectangle = new System.Collections.ArrayList();
		public System.Collections.ArrayList lPolygon = new System.Collections.ArrayList();
		public System.Collections.ArrayList lPath = new System.Collections.ArrayList();
		public System.Collections.ArrayList lArc = new System.Collections.ArrayList();
		public System.Collections.ArrayList lLabel = new System.Collections.ArrayList();
		public System.Collections.ArrayList lLayer = new System.Collections.ArrayList();
		public System.Collections.ArrayList lDocuments = new System.Collections.ArrayList();
		public System.Collections.ArrayList lProjects = new System.Collections.ArrayList();

		/// <summary>
		/// Appends this root without a duplicate check, like the other Attach helpers.
		/// </summary>
		public void Attach(System.Collections.ArrayList lTop)
		{	lTop.Add(this);	}

        /// <summary>
        /// Each call appends a new root, so several roots can coexist in lTop, each with its own
        /// set of empty lists.
        /// </summary>
        public static dbTop Create(System.Collections.ArrayList lTop)
		{
			dbTop pdbTop = new dbTop();
			lTop.Add(pdbTop);
			return(pdbTop);
		}
		
		/// <summary>
		/// Transfers this root, found by reference from the end, to the end of to. Its lists travel
		/// with it unchanged.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbTop		pdbTop;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbTop				= (dbTop)from[i];
				if (this == pdbTop)
				{
					from.Remove(pdbTop);
					to.Add(pdbTop);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this root from the outer list. Its lists and their contents
		/// are left intact on the object.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbTop		pdbTop;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbTop				= (dbTop)from[i];
				if (this == pdbTop)
				{
					from.Remove(pdbTop);
					break;
				}
			}
		}
	}

	/// <summary>
	/// A named project record with vendor, address and exported strings. It follows the same
	/// creation and lookup rules as dbDocument.
	/// </summary>
	public class dbProject
	{
		/// <summary>
		/// Lookup key for Find and the creators, compared exactly with string ==.
		/// </summary>
		public string name;
		public string vendor;
		public string address;
		public string exported;

		public void Attach(System.Collections.ArrayList lProject)
		{	lProject.Add(this);	}

		/// <summary>
		/// Reuses a project already named name; otherwise it appends a new one with vendor, address
		/// and exported set to "". Calling it again with the same name returns the first object,
		/// not a copy.
		/// </summary>
		public static dbProject Create(System.Collections.ArrayList lProject,string name)
		{
			dbProject		pdbProject;

			// An existing match returns at once, so its vendor and other fields are not reset to
			// empty.
			if ((pdbProject = dbProject.Find(name,lProject)) != null)
				return(pdbProject);

			pdbProject						= new dbProject();
			pdbProject.name				= "";
			pdbProject.vendor				= "";
			pdbProject.address				= "";
			pdbProject.exported			= "";

			pdbProject.name				= name;

			lProject.Add(pdbProject);

			return(pdbProject);
		}

		/// <summary>
		/// Always appends, even when the name already exists. After this call, Find returns this
		/// newest project for the name.
		/// </summary>
		public static dbProject CreateAny(System.Collections.ArrayList lProject,string name)
		{
			dbProject		pdbProject;

			pdbProject						= new dbProject();
			pdbProject.name				= "";
			pdbProject.vendor				= "";
			pdbProject.address				= "";
			pdbProject.exported			= "";

			pdbProject.name				= name;

			lProject.Add(pdbProject);

			return(pdbProject);
		}

		/// <summary>
		/// Removes the project Find returns for the name, if any, then appends a blank replacement.
		/// An older duplicate left by CreateAny survives.
		/// </summary>
		public static dbProject CreateNew(System.Collections.ArrayList lProject,string name)
		{
			dbProject		pdbProject;

			if ((pdbProject = dbProject.Find(name,lProject)) != null)
				pdbProject.Delete(lProject);

			pdbProject						= new dbProject();
			pdbProject.name				= "";
			pdbProject.vendor				= "";
			pdbProject.address				= "";
			pdbProject.exported			= "";

			pdbProject.name				= name;

			lProject.Add(pdbProject);

			return(pdbProject);
		}

		/// <summary>
		/// Moves this exact instance, found by scanning from the end, to the end of to. If it is
		/// not present, nothing happens.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbProject		pdbProject;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbProject					= (dbProject)from[i];
				if (this == pdbProject)
				{
					from.Remove(pdbProject);
					to.Add(pdbProject);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this instance and returns quietly if it is absent.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbProject		pdbProject;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbProject					= (dbProject)from[i];
				if (this == pdbProject)
				{
					from.Remove(pdbProject);
					break;
				}
			}
		}

		/// <summary>
		/// Returns the last appended project with a matching name, or null. Each element must be a
		/// non-null dbProject, or the cast or the name read throws.
		/// </summary>
		public static dbProject Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbProject		pdbProject;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbProject					= (dbProject)from[i];
				if (pdbProject.name == name)
					return(pdbProject);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper holding a list of projects. It has no name, so there is no Find and no reuse on
	/// Create.
	/// </summary>
	public class dbProjects
	{
		public System.Collections.ArrayList lProject = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lProjects)
		{	lProjects.Add(this);	}

        /// <summary>
        /// Appends a new wrapper with an empty lProject on every call.
        /// </summary>
        public static dbProjects Create(System.Collections.ArrayList lProjects)
		{
			dbProjects pdbProjects = new dbProjects();
			lProjects.Add(pdbProjects);
			return(pdbProjects);
		}
		
		/// <summary>
		/// Reference-based single transfer to the end of to, stopping at the first hit from the
		/// end.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbProjects		pdbProjects;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbProjects				= (dbProjects)from[i];
				if (this == pdbProjects)
				{
					from.Remove(pdbProjects);
					to.Add(pdbProjects);
					break;
				}
			}
		}

		/// <summary>
		/// Takes one occurrence of this wrapper out of from. Its projects stay attached to the
		/// wrapper.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbProjects		pdbProjects;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbProjects				= (dbProjects)from[i];
				if (this == pdbProjects)
				{
					from.Remove(pdbProjects);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// A named search-path entry. The creators set name and path, and lFile starts empty on each
	/// instance.
	/// </summary>
	public class dbBoardSearchPath
	{
		public string name;
		public string path;
		public System.Collections.ArrayList lFile = new System.Collections.ArrayList();

		public void Attach(System.Collections.ArrayList lBoardSearchPath)
		{	lBoardSearchPath.Add(this);	}

		/// <summary>
		/// Returns an entry already named name. Otherwise it appends one with path "" for the
		/// caller to fill. Two calls with the same name share one entry.
		/// </summary>
		public static dbBoardSearchPath Create(System.Collections.ArrayList lBoardSearchPath,string name)
		{
			dbBoardSearchPath		pdbBoardSearchPath;

			if ((pdbBoardSearchPath = dbBoardSearchPath.Find(name,lBoardSearchPath)) != null)
				return(pdbBoardSearchPath);

			pdbBoardSearchPath						= new dbBoardSearchPath();
			pdbBoardSearchPath.name				= "";
			pdbBoardSearchPath.path				= "";

			pdbBoardSearchPath.name				= name;

			lBoardSearchPath.Add(pdbBoardSearchPath);

			return(pdbBoardSearchPath);
		}

		/// <summary>
		/// Appends without checking the name, so one name can map to several entries. Find then
		/// returns the latest one.
		/// </summary>
		public static dbBoardSearchPath CreateAny(System.Collections.ArrayList lBoardSearchPath,string name)
		{
			dbBoardSearchPath		pdbBoardSearchPath;

			pdbBoardSearchPath						= new dbBoardSearchPath();
			pdbBoardSearchPath.name				= "";
			pdbBoardSearchPath.path				= "";

			pdbBoardSearchPath.name				= name;

			lBoardSearchPath.Add(pdbBoardSearchPath);

			return(pdbBoardSearchPath);
		}

		/// <summary>
		/// Drops the entry Find returns for the name, if there is one, and appends a fresh one
		/// whose path and lFile start empty.
		/// </summary>
		public static dbBoardSearchPath CreateNew(System.Collections.ArrayList lBoardSearchPath,string name)
		{
			dbBoardSearchPath		pdbBoardSearchPath;

			if ((pdbBoardSearchPath = dbBoardSearchPath.Find(name,lBoardSearchPath)) != null)
				pdbBoardSearchPath.Delete(lBoardSearchPath);

			pdbBoardSearchPath						= new dbBoardSearchPath();
			pdbBoardSearchPath.name				= "";
			pdbBoardSearchPath.path				= "";

			pdbBoardSearchPath.name				= name;

			lBoardSearchPath.Add(pdbBoardSearchPath);

			return(pdbBoardSearchPath);
		}

		/// <summary>
		/// Transfers this instance by reference, including its lFile contents, to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbBoardSearchPath		pdbBoardSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbBoardSearchPath					= (dbBoardSearchPath)from[i];
				if (this == pdbBoardSearchPath)
				{
					from.Remove(pdbBoardSearchPath);
					to.Add(pdbBoardSearchPath);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this instance from the list; lFile stays with the removed
		/// object.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbBoardSearchPath		pdbBoardSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbBoardSearchPath					= (dbBoardSearchPath)from[i];
				if (this == pdbBoardSearchPath)
				{
					from.Remove(pdbBoardSearchPath);
					break;
				}
			}
		}

		/// <summary>
		/// Backward name scan: with entries [X, Y, X'] where X and X' share a name, X' is returned.
		/// </summary>
		public static dbBoardSearchPath Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbBoardSearchPath		pdbBoardSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbBoardSearchPath					= (dbBoardSearchPath)from[i];
				if (pdbBoardSearchPath.name == name)
					return(pdbBoardSearchPath);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper around a list of board search-path entries; it is created without a name.
	/// </summary>
	public class dbBoardSearchPaths
	{
		public System.Collections.ArrayList lBoardSearchPath = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lBoardSearchPaths)
		{	lBoardSearchPaths.Add(this);	}

        /// <summary>
        /// Appends and returns a new wrapper with an empty list.
        /// </summary>
        public static dbBoardSearchPaths Create(System.Collections.ArrayList lBoardSearchPaths)
		{
			dbBoardSearchPaths pdbBoardSearchPaths = new dbBoardSearchPaths();
			lBoardSearchPaths.Add(pdbBoardSearchPaths);
			return(pdbBoardSearchPaths);
		}
		
		/// <summary>
		/// Moves this wrapper, found by reference from the end, to the end of to; the search does
		/// nothing if the wrapper is absent.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbBoardSearchPaths		pdbBoardSearchPaths;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbBoardSearchPaths				= (dbBoardSearchPaths)from[i];
				if (this == pdbBoardSearchPaths)
				{
					from.Remove(pdbBoardSearchPaths);
					to.Add(pdbBoardSearchPaths);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper; the entries inside it are not touched.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbBoardSearchPaths		pdbBoardSearchPaths;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbBoardSearchPaths				= (dbBoardSearchPaths)from[i];
				if (this == pdbBoardSearchPaths)
				{
					from.Remove(pdbBoardSearchPaths);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Named search-path entry with a path string and an initially empty lFile, following the same
	/// rules as dbBoardSearchPath.
	/// </summary>
	public class dbSymbolSearchPath
	{
		public string name;
		public string path;
		public System.Collections.ArrayList lFile = new System.Collections.ArrayList();

		public void Attach(System.Collections.ArrayList lSymbolSearchPath)
		{	lSymbolSearchPath.Add(this);	}

		/// <summary>
		/// Reuses a matching entry; otherwise it appends one with path blanked to "".
		/// </summary>
		public static dbSymbolSearchPath Create(System.Collections.ArrayList lSymbolSearchPath,string name)
		{
			dbSymbolSearchPath		pdbSymbolSearchPath;

			if ((pdbSymbolSearchPath = dbSymbolSearchPath.Find(name,lSymbolSearchPath)) != null)
				return(pdbSymbolSearchPath);

			pdbSymbolSearchPath						= new dbSymbolSearchPath();
			pdbSymbolSearchPath.name				= "";
			pdbSymbolSearchPath.path				= "";

			pdbSymbolSearchPath.name				= name;

			lSymbolSearchPath.Add(pdbSymbolSearchPath);

			return(pdbSymbolSearchPath);
		}

		/// <summary>
		/// Always appends, allowing several entries with one name.
		/// </summary>
		public static dbSymbolSearchPath CreateAny(System.Collections.ArrayList lSymbolSearchPath,string name)
		{
			dbSymbolSearchPath		pdbSymbolSearchPath;

			pdbSymbolSearchPath						= new dbSymbolSearchPath();
			pdbSymbolSearchPath.name				= "";
			pdbSymbolSearchPath.path				= "";

			pdbSymbolSearchPath.name				= name;

			lSymbolSearchPath.Add(pdbSymbolSearchPath);

			return(pdbSymbolSearchPath);
		}

		/// <summary>
		/// Replaces the entry Find returns under the name with a fresh blank one at the end of the
		/// list.
		/// </summary>
		public static dbSymbolSearchPath CreateNew(System.Collections.ArrayList lSymbolSearchPath,string name)
		{
			dbSymbolSearchPath		pdbSymbolSearchPath;

			if ((pdbSymbolSearchPath = dbSymbolSearchPath.Find(name,lSymbolSearchPath)) != null)
				pdbSymbolSearchPath.Delete(lSymbolSearchPath);

			pdbSymbolSearchPath						= new dbSymbolSearchPath();
			pdbSymbolSearchPath.name				= "";
			pdbSymbolSearchPath.path				= "";

			pdbSymbolSearchPath.name				= name;

			lSymbolSearchPath.Add(pdbSymbolSearchPath);

			return(pdbSymbolSearchPath);
		}

		/// <summary>
		/// Transfers this exact object, not one with an equal name, to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbSymbolSearchPath		pdbSymbolSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbSymbolSearchPath					= (dbSymbolSearchPath)from[i];
				if (this == pdbSymbolSearchPath)
				{
					from.Remove(pdbSymbolSearchPath);
					to.Add(pdbSymbolSearchPath);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this object and leaves other entries with the same name in
		/// place.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbSymbolSearchPath		pdbSymbolSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbSymbolSearchPath					= (dbSymbolSearchPath)from[i];
				if (this == pdbSymbolSearchPath)
				{
					from.Remove(pdbSymbolSearchPath);
					break;
				}
			}
		}

		/// <summary>
		/// Returns the most recently appended entry with a matching name, or null for an empty list
		/// or no match.
		/// </summary>
		public static dbSymbolSearchPath Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbSymbolSearchPath		pdbSymbolSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbSymbolSearchPath					= (dbSymbolSearchPath)from[i];
				if (pdbSymbolSearchPath.name == name)
					return(pdbSymbolSearchPath);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper for a list of symbol search-path entries.
	/// </summary>
	public class dbSymbolSearchPaths
	{
		public System.Collections.ArrayList lSymbolSearchPath = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lSymbolSearchPaths)
		{	lSymbolSearchPaths.Add(this);	}

        /// <summary>
        /// Each call appends a distinct wrapper; there is no reuse because the wrapper has no name.
        /// </summary>
        public static dbSymbolSearchPaths Create(System.Collections.ArrayList lSymbolSearchPaths)
		{
			dbSymbolSearchPaths pdbSymbolSearchPaths = new dbSymbolSearchPaths();
			lSymbolSearchPaths.Add(pdbSymbolSearchPaths);
			return(pdbSymbolSearchPaths);
		}
		
		/// <summary>
		/// Single reference-based transfer, scanned from the end.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbSymbolSearchPaths		pdbSymbolSearchPaths;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbSymbolSearchPaths				= (dbSymbolSearchPaths)from[i];
				if (this == pdbSymbolSearchPaths)
				{
					from.Remove(pdbSymbolSearchPaths);
					to.Add(pdbSymbolSearchPaths);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper from the outer list.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbSymbolSearchPaths		pdbSymbolSearchPaths;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbSymbolSearchPaths				= (dbSymbolSearchPaths)from[i];
				if (this == pdbSymbolSearchPaths)
				{
					from.Remove(pdbSymbolSearchPaths);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Named search-path entry with its own path and lFile list, following the same rules as the
	/// other search-path kinds.
	/// </summary>
	public class dbPadSearchPath
	{
		public string name;
		public string path;
		public System.Collections.ArrayList lFile = new System.Collections.ArrayList();

		public void Attach(System.Collections.ArrayList lPadSearchPath)
		{	lPadSearchPath.Add(this);	}

		/// <summary>
		/// Find runs first, so a repeated name returns the existing entry with its path unchanged.
		/// </summary>
		public static dbPadSearchPath Create(System.Collections.ArrayList lPadSearchPath,string name)
		{
			dbPadSearchPath		pdbPadSearchPath;

			if ((pdbPadSearchPath = dbPadSearchPath.Find(name,lPadSearchPath)) != null)
				return(pdbPadSearchPath);

			pdbPadSearchPath						= new dbPadSearchPath();
			pdbPadSearchPath.name				= "";
			pdbPadSearchPath.path				= "";

			pdbPadSearchPath.name				= name;

			lPadSearchPath.Add(pdbPadSearchPath);

			return(pdbPadSearchPath);
		}

		/// <summary>
		/// Skips Find and appends, so duplicate names are possible.
		/// </summary>
		public static dbPadSearchPath CreateAny(System.Collections.ArrayList lPadSearchPath,string name)
		{
			dbPadSearchPath		pdbPadSearchPath;

			pdbPadSearchPath						= new dbPadSearchPath();
			pdbPadSearchPath.name				= "";
			pdbPadSearchPath.path				= "";

			pdbPadSearchPath.name				= name;

			lPadSearchPath.Add(pdbPadSearchPath);

			return(pdbPadSearchPath);
		}

		/// <summary>
		/// Deletes the match Find reports, if any, then appends the new entry at the end.
		/// </summary>
		public static dbPadSearchPath CreateNew(System.Collections.ArrayList lPadSearchPath,string name)
		{
			dbPadSearchPath		pdbPadSearchPath;

			if ((pdbPadSearchPath = dbPadSearchPath.Find(name,lPadSearchPath)) != null)
				pdbPadSearchPath.Delete(lPadSearchPath);

			pdbPadSearchPath						= new dbPadSearchPath();
			pdbPadSearchPath.name				= "";
			pdbPadSearchPath.path				= "";

			pdbPadSearchPath.name				= name;

			lPadSearchPath.Add(pdbPadSearchPath);

			return(pdbPadSearchPath);
		}

		/// <summary>
		/// Moves this instance by reference to the end of to and stops after one entry.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbPadSearchPath		pdbPadSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPadSearchPath					= (dbPadSearchPath)from[i];
				if (this == pdbPadSearchPath)
				{
					from.Remove(pdbPadSearchPath);
					to.Add(pdbPadSearchPath);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one reference to this instance from the list; nothing happens if it is absent.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbPadSearchPath		pdbPadSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPadSearchPath					= (dbPadSearchPath)from[i];
				if (this == pdbPadSearchPath)
				{
					from.Remove(pdbPadSearchPath);
					break;
				}
			}
		}

		/// <summary>
		/// Scans from the last index, so later entries shadow earlier ones with the same name.
		/// </summary>
		public static dbPadSearchPath Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbPadSearchPath		pdbPadSearchPath;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPadSearchPath					= (dbPadSearchPath)from[i];
				if (pdbPadSearchPath.name == name)
					return(pdbPadSearchPath);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper for a list of pad search-path entries, with no name or lookup.
	/// </summary>
	public class dbPadSearchPaths
	{
		public System.Collections.ArrayList lPadSearchPath = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lPadSearchPaths)
		{	lPadSearchPaths.Add(this);	}

        /// <summary>
        /// Appends a new wrapper with an empty lPadSearchPath.
        /// </summary>
        public static dbPadSearchPaths Create(System.Collections.ArrayList lPadSearchPaths)
		{
			dbPadSearchPaths pdbPadSearchPaths = new dbPadSearchPaths();
			lPadSearchPaths.Add(pdbPadSearchPaths);
			return(pdbPadSearchPaths);
		}
		
		/// <summary>
		/// Transfers one occurrence of this wrapper to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbPadSearchPaths		pdbPadSearchPaths;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPadSearchPaths				= (dbPadSearchPaths)from[i];
				if (this == pdbPadSearchPaths)
				{
					from.Remove(pdbPadSearchPaths);
					to.Add(pdbPadSearchPaths);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbPadSearchPaths		pdbPadSearchPaths;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPadSearchPaths				= (dbPadSearchPaths)from[i];
				if (this == pdbPadSearchPaths)
				{
					from.Remove(pdbPadSearchPaths);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// A history entry that carries only a name.
	/// </summary>
	public class dbHistory
	{
		public string name;

		public void Attach(System.Collections.ArrayList lHistory)
		{	lHistory.Add(this);	}

		/// <summary>
		/// Returns an entry with the same name if one exists; otherwise it appends a new one.
		/// Repeating a name therefore adds nothing.
		/// </summary>
		public static dbHistory Create(System.Collections.ArrayList lHistory,string name)
		{
			dbHistory		pdbHistory;

			if ((pdbHistory = dbHistory.Find(name,lHistory)) != null)
				return(pdbHistory);

			pdbHistory						= new dbHistory();
			pdbHistory.name				= "";

			pdbHistory.name				= name;

			lHistory.Add(pdbHistory);

			return(pdbHistory);
		}

		/// <summary>
		/// Appends a new entry even for a repeated name, so the list can record the same name
		/// several times.
		/// </summary>
		public static dbHistory CreateAny(System.Collections.ArrayList lHistory,string name)
		{
			dbHistory		pdbHistory;

			pdbHistory						= new dbHistory();
			pdbHistory.name				= "";

			pdbHistory.name				= name;

			lHistory.Add(pdbHistory);

			return(pdbHistory);
		}

		/// <summary>
		/// Removes the latest entry with the name before appending a new one, which moves that
		/// name's record to the end of the list.
		/// </summary>
		public static dbHistory CreateNew(System.Collections.ArrayList lHistory,string name)
		{
			dbHistory		pdbHistory;

			if ((pdbHistory = dbHistory.Find(name,lHistory)) != null)
				pdbHistory.Delete(lHistory);

			pdbHistory						= new dbHistory();
			pdbHistory.name				= "";

			pdbHistory.name				= name;

			lHistory.Add(pdbHistory);

			return(pdbHistory);
		}

		/// <summary>
		/// Reference-based move to the end of to, one occurrence only.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbHistory		pdbHistory;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbHistory					= (dbHistory)from[i];
				if (this == pdbHistory)
				{
					from.Remove(pdbHistory);
					to.Add(pdbHistory);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this instance.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbHistory		pdbHistory;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbHistory					= (dbHistory)from[i];
				if (this == pdbHistory)
				{
					from.Remove(pdbHistory);
					break;
				}
			}
		}

		/// <summary>
		/// Returns the newest entry with that name, or null.
		/// </summary>
		public static dbHistory Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbHistory		pdbHistory;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbHistory					= (dbHistory)from[i];
				if (pdbHistory.name == name)
					return(pdbHistory);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper for a list of history entries. Unlike the path wrappers, it can also be created at
	/// the front of its outer list.
	/// </summary>
	public class dbHistorys
	{
		public System.Collections.ArrayList lHistory = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lHistorys)
		{	lHistorys.Add(this);	}

        /// <summary>
        /// Appends a new wrapper at the end of the outer list.
        /// </summary>
        public static dbHistorys Create(System.Collections.ArrayList lHistorys)
		{
			dbHistorys pdbHistorys = new dbHistorys();
			lHistorys.Add(pdbHistorys);
			return(pdbHistorys);
		}
		
		/// <summary>
		/// Inserts at index 0 and shifts the existing entries up by one. Example: [h1, h2] becomes
		/// [new, h1, h2]. The reverse scans in Move and Delete then reach this wrapper last.
		/// </summary>
		public static dbHistorys CreateFirst(System.Collections.ArrayList lHistorys)
		{
			dbHistorys pdbHistorys = new dbHistorys();
			lHistorys.Insert(0,pdbHistorys);
			return(pdbHistorys);
		}
		
		/// <summary>
		/// Moves this wrapper to the end of to, whether it was created with Create or CreateFirst.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbHistorys		pdbHistorys;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbHistorys				= (dbHistorys)from[i];
				if (this == pdbHistorys)
				{
					from.Remove(pdbHistorys);
					to.Add(pdbHistorys);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbHistorys		pdbHistorys;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbHistorys				= (dbHistorys)from[i];
				if (this == pdbHistorys)
				{
					from.Remove(pdbHistorys);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Wrapper for a list of file entries, with both an appending and a front-inserting creator.
	/// </summary>
	public class dbFiles
	{
		public System.Collections.ArrayList lFile = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lFiles)
		{	lFiles.Add(this);	}

        /// <summary>
        /// Appends an empty wrapper at the end.
        /// </summary>
        public static dbFiles Create(System.Collections.ArrayList lFiles)
		{
			dbFiles pdbFiles = new dbFiles();
			lFiles.Add(pdbFiles);
			return(pdbFiles);
		}
		
		/// <summary>
		/// Puts the new wrapper at index 0, so it becomes the first element seen by forward
		/// iteration.
		/// </summary>
		public static dbFiles CreateFirst(System.Collections.ArrayList lFiles)
		{
			dbFiles pdbFiles = new dbFiles();
			lFiles.Insert(0,pdbFiles);
			return(pdbFiles);
		}
		
		/// <summary>
		/// Transfers this wrapper by reference to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbFiles		pdbFiles;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbFiles				= (dbFiles)from[i];
				if (this == pdbFiles)
				{
					from.Remove(pdbFiles);
					to.Add(pdbFiles);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper from from.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbFiles		pdbFiles;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbFiles				= (dbFiles)from[i];
				if (this == pdbFiles)
				{
					from.Remove(pdbFiles);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Wrapper for a list of fonts, with append and front-insert creators.
	/// </summary>
	public class dbFonts
	{
		public System.Collections.ArrayList lFont = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lFonts)
		{	lFonts.Add(this);	}

        /// <summary>
        /// Appends an empty wrapper.
        /// </summary>
        public static dbFonts Create(System.Collections.ArrayList lFonts)
		{
			dbFonts pdbFonts = new dbFonts();
			lFonts.Add(pdbFonts);
			return(pdbFonts);
		}
		
		/// <summary>
		/// Inserts the new wrapper at index 0 and shifts the others up by one.
		/// </summary>
		public static dbFonts CreateFirst(System.Collections.ArrayList lFonts)
		{
			dbFonts pdbFonts = new dbFonts();
			lFonts.Insert(0,pdbFonts);
			return(pdbFonts);
		}
		
		/// <summary>
		/// Single reference-based transfer to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbFonts		pdbFonts;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbFonts				= (dbFonts)from[i];
				if (this == pdbFonts)
				{
					from.Remove(pdbFonts);
					to.Add(pdbFonts);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbFonts		pdbFonts;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbFonts				= (dbFonts)from[i];
				if (this == pdbFonts)
				{
					from.Remove(pdbFonts);
					break;
				}
			}
		}
	}

	/// <summary>
	/// A named netlist with two lists, lComp and lNet, each created empty with the instance.
	/// </summary>
	public class dbNetList
	{
		public string name;
		public System.Collections.ArrayList lComp = new System.Collections.ArrayList();
		public System.Collections.ArrayList lNet = new System.Collections.ArrayList();

		public void Attach(System.Collections.ArrayList lNetList)
		{	lNetList.Add(this);	}

		/// <summary>
		/// Reuses a netlist with the same name, keeping its lComp and lNet contents. Otherwise it
		/// appends an empty one.
		/// </summary>
		public static dbNetList Create(System.Collections.ArrayList lNetList,string name)
		{
			dbNetList		pdbNetList;

			if ((pdbNetList = dbNetList.Find(name,lNetList)) != null)
				return(pdbNetList);

			pdbNetList						= new dbNetList();
			pdbNetList.name				= "";

			pdbNetList.name				= name;

			lNetList.Add(pdbNetList);

			return(pdbNetList);
		}

		/// <summary>
		/// Appends a new empty netlist even if the name exists; Find then returns this one.
		/// </summary>
		public static dbNetList CreateAny(System.Collections.ArrayList lNetList,string name)
		{
			dbNetList		pdbNetList;

			pdbNetList						= new dbNetList();
			pdbNetList.name				= "";

			pdbNetList.name				= name;

			lNetList.Add(pdbNetList);

			return(pdbNetList);
		}

		/// <summary>
		/// Discards the netlist Find returns for the name, along with its reachable lists, and
		/// appends an empty one in its place.
		/// </summary>
		public static dbNetList CreateNew(System.Collections.ArrayList lNetList,string name)
		{
			dbNetList		pdbNetList;

			if ((pdbNetList = dbNetList.Find(name,lNetList)) != null)
				pdbNetList.Delete(lNetList);

			pdbNetList						= new dbNetList();
			pdbNetList.name				= "";

			pdbNetList.name				= name;

			lNetList.Add(pdbNetList);

			return(pdbNetList);
		}

		/// <summary>
		/// Moves this netlist by reference, keeping its lists, to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbNetList		pdbNetList;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbNetList					= (dbNetList)from[i];
				if (this == pdbNetList)
				{
					from.Remove(pdbNetList);
					to.Add(pdbNetList);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this netlist from the list.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbNetList		pdbNetList;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbNetList					= (dbNetList)from[i];
				if (this == pdbNetList)
				{
					from.Remove(pdbNetList);
					break;
				}
			}
		}

		/// <summary>
		/// Returns the latest netlist with an exactly equal name, or null.
		/// </summary>
		public static dbNetList Find(string name,System.Collections.ArrayList from)
		{
			int i;
			dbNetList		pdbNetList;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbNetList					= (dbNetList)from[i];
				if (pdbNetList.name == name)
					return(pdbNetList);
			}

			return(null);
		}
	}

	/// <summary>
	/// Wrapper for a list of netlists, which can be appended or inserted first.
	/// </summary>
	public class dbNetLists
	{
		public System.Collections.ArrayList lNetList = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lNetLists)
		{	lNetLists.Add(this);	}

        /// <summary>
        /// Appends an empty wrapper.
        /// </summary>
        public static dbNetLists Create(System.Collections.ArrayList lNetLists)
		{
			dbNetLists pdbNetLists = new dbNetLists();
			lNetLists.Add(pdbNetLists);
			return(pdbNetLists);
		}
		
		/// <summary>
		/// Inserts the wrapper at index 0, ahead of all existing entries.
		/// </summary>
		public static dbNetLists CreateFirst(System.Collections.ArrayList lNetLists)
		{
			dbNetLists pdbNetLists = new dbNetLists();
			lNetLists.Insert(0,pdbNetLists);
			return(pdbNetLists);
		}
		
		/// <summary>
		/// Transfers one occurrence to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbNetLists		pdbNetLists;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbNetLists				= (dbNetLists)from[i];
				if (this == pdbNetLists)
				{
					from.Remove(pdbNetLists);
					to.Add(pdbNetLists);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbNetLists		pdbNetLists;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbNetLists				= (dbNetLists)from[i];
				if (this == pdbNetLists)
				{
					from.Remove(pdbNetLists);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// A mapping record with five strings and no lookup by name, so this class has no Find or
	/// CreateNew.
	/// </summary>
	public class dbPartMap
	{
		public string name;
		public string libraryName;
		public string partName;
		public string aliasName;
		public string path;

		public void Attach(System.Collections.ArrayList lPartMap)
		{	lPartMap.Add(this);	}

		/// <summary>
		/// Always appends a record with every string set to "". With no name argument there is no
		/// reuse or replacement, and callers fill in the fields afterwards.
		/// </summary>
		public static dbPartMap Create(System.Collections.ArrayList lPartMap)
		{
			dbPartMap		pdbPartMap;

			pdbPartMap						= new dbPartMap();

			pdbPartMap.name				= "";
			pdbPartMap.libraryName			= "";
			pdbPartMap.partName			= "";
			pdbPartMap.aliasName			= "";
			pdbPartMap.path				= "";

			lPartMap.Add(pdbPartMap);

			return(pdbPartMap);
		}

		/// <summary>
		/// Same blank record as Create, but inserted at index 0, so it precedes every existing
		/// mapping.
		/// </summary>
		public static dbPartMap CreateFirst(System.Collections.ArrayList lPartMap)
		{
			dbPartMap		pdbPartMap;

			pdbPartMap						= new dbPartMap();

			pdbPartMap.name				= "";
			pdbPartMap.libraryName			= "";
			pdbPartMap.partName			= "";
			pdbPartMap.aliasName			= "";
			pdbPartMap.path				= "";

			lPartMap.Insert(0,pdbPartMap);

			return(pdbPartMap);
		}

		/// <summary>
		/// Moves this exact mapping to the end of to. Two mappings with identical strings are still
		/// distinct objects here.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbPartMap		pdbPartMap;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPartMap					= (dbPartMap)from[i];
				if (this == pdbPartMap)
				{
					from.Remove(pdbPartMap);
					to.Add(pdbPartMap);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this mapping, found by reference from the end.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbPartMap		pdbPartMap;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPartMap					= (dbPartMap)from[i];
				if (this == pdbPartMap)
				{
					from.Remove(pdbPartMap);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Wrapper for a list of mapping records, which can be appended or inserted first.
	/// </summary>
	public class dbPartMaps
	{
		public System.Collections.ArrayList lPartMap = new System.Collections.ArrayList();
		
		public void Attach(System.Collections.ArrayList lPartMaps)
		{	lPartMaps.Add(this);	}

        /// <summary>
        /// Appends an empty wrapper.
        /// </summary>
        public static dbPartMaps Create(System.Collections.ArrayList lPartMaps)
		{
			dbPartMaps pdbPartMaps = new dbPartMaps();
			lPartMaps.Add(pdbPartMaps);
			return(pdbPartMaps);
		}
		
		/// <summary>
		/// Inserts the wrapper at index 0.
		/// </summary>
		public static dbPartMaps CreateFirst(System.Collections.ArrayList lPartMaps)
		{
			dbPartMaps pdbPartMaps = new dbPartMaps();
			lPartMaps.Insert(0,pdbPartMaps);
			return(pdbPartMaps);
		}
		
		/// <summary>
		/// Transfers one occurrence of this wrapper to the end of to.
		/// </summary>
		public void Move(System.Collections.ArrayList from,System.Collections.ArrayList to)
		{
			int i;
			dbPartMaps		pdbPartMaps;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPartMaps				= (dbPartMaps)from[i];
				if (this == pdbPartMaps)
				{
					from.Remove(pdbPartMaps);
					to.Add(pdbPartMaps);
					break;
				}
			}
		}

		/// <summary>
		/// Removes one occurrence of this wrapper from from; its mappings remain inside it.
		/// </summary>
		public void Delete(System.Collections.ArrayList from)
		{
			int i;
			dbPartMaps		pdbPartMaps;

			for (i = from.Count - 1; i >= 0; i--)
			{
				pdbPartMaps				= (dbPartMaps)from[i];
				if (this == pdbPartMaps)
				{
					from.Remove(pdbPartMaps);
					break;
				}
			}
		}
	}
}
