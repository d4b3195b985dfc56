/*
 * In-memory record classes whose instances live in untyped ArrayLists owned by the caller, and the
 * classes add, move, delete and look up entries in those lists. Every class has Attach, Move and
 * Delete, which match by object reference while scanning from the end. Six named classes add Find
 * plus three creators: Create returns an existing same-named entry, CreateAny always appends, and
 * CreateNew replaces the newest same-named entry. Several records also own ArrayList fields that
 * start empty. The loops cast the elements they visit, so a list must hold only one record type.
 */
using System.Collections;

namespace Builder.Base.db.db2
{
    /// <summary>
    /// Carries only a name; the static methods treat whatever ArrayList the caller passes as a set
    /// keyed by that name.
    /// </summary>
    public class dbPinName
    {
        /// <summary>
        /// Compared with ==, so matching is ordinal and case-sensitive.
        /// </summary>
        public string name;

        //append new object to input ArrayList
        public void Attach( ArrayList lPinName )
        {
            // No duplicate check: attaching the same object twice lists it twice, and each Delete
            // then removes one entry.
            lPinName.Add( this );
        }

        //central constructor
        public static dbPinName Create( ArrayList lPinName , string name )
        {
            // Find-or-add: with list [A], Create(list, "A") returns that same A and the count
            // stays 1; nothing is appended.
            dbPinName f = Find( name ,lPinName );
            if ( f != null ) return f;
            f = new ();
            // The empty default is replaced on the next line, so a null argument leaves name null,
            // which Find matches only with a null key.
            f.name = "";
            f.name = name;
            lPinName.Add( f );
            return f;
        }

        //another constructor
        public static dbPinName CreateAny( ArrayList lPinName , string name )
        {
            // Always appends, even when the name is taken; Find then returns the newest duplicate
            // because it scans from the end.
            dbPinName f = new ();
            f.name = "";
            f.name = name;
            lPinName.Add( f );
            return f;
        }

        //another constructor
        public static dbPinName CreateNew( ArrayList lPinName , string name )
        {
            // Only the newest same-named entry is removed before the fresh one is appended, so
            // earlier CreateAny duplicates stay: [A1, A2] becomes [A1, A3].
            dbPinName f = Find( name , lPinName );
            if ( f!= null ) f.Delete( lPinName );
            f = new ();
            f.name = "";
            f.name = name;
            lPinName.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            // If this object is absent, neither list changes; otherwise it is appended at the end
            // of the target, with no check that it is already there.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPinName f = (dbPinName)from[i];
                if ( this == f )
                {
                    // ArrayList.Remove drops the earliest reference-equal entry, which differs
                    // from the found index only when the object was attached more than once.
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            // Removes a single occurrence; a missing object is ignored without error.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPinName f = (dbPinName)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }

        //search by name in input ArrayList
        public static dbPinName Find( string name , ArrayList from  )
        {
            // Returns null for no match or an empty list. A foreign element type throws
            // InvalidCastException, and a null entry throws NullReferenceException on f.name.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPinName f = (dbPinName)from[i];
                if ( f.name == name ) return f;
            }
            return null;
        }
    }

    /// <summary>
    /// Same list protocol as dbPinName, but its casts require lists holding only dbPinNumber
    /// objects.
    /// </summary>
    public class dbPinNumber
    {
        public string name;

        //append new object to input ArrayList
        public void Attach( ArrayList lPinNumber )
        {
            lPinNumber.Add( this );
        }

        //central constructor
        public static dbPinNumber Create( ArrayList lPinNumber , string name )
        {
            // With ["1","2"], Create(list, "2") returns the existing record; Create(list, "3")
            // appends, and the count becomes 3.
            dbPinNumber f = Find( name ,lPinNumber );
            if ( f != null ) return f;
            f = new ();
            f.name = "";
            f.name = name;
            lPinNumber.Add( f );
            return f;
        }

        //another constructor
        public static dbPinNumber CreateAny( ArrayList lPinNumber , string name )
        {
            // Duplicates created here make later Create and CreateNew calls act on the newest
            // match only.
            dbPinNumber f = new ();
            f.name = "";
            f.name = name;
            lPinNumber.Add( f );
            return f;
        }

        //another constructor
        public static dbPinNumber CreateNew( ArrayList lPinNumber , string name )
        {
            // The replacement lands at the end, so position shifts: ["1","2","3"] with
            // CreateNew(list, "1") becomes ["2","3","1"].
            dbPinNumber f = Find( name , lPinNumber );
            if ( f!= null ) f.Delete( lPinNumber );
            f = new ();
            f.name = "";
            f.name = name;
            lPinNumber.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            // Matching is by reference, so a different object with the same name is not moved.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPinNumber f = (dbPinNumber)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPinNumber f = (dbPinNumber)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }

        //search by name in input ArrayList
        public static dbPinNumber Find( string name , ArrayList from  )
        {
            // Returns the listed object itself, so edits made through the result change the record
            // in the list.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPinNumber f = (dbPinNumber)from[i];
                if ( f.name == name ) return f;
            }
            return null;
        }
    }

    /// <summary>
    /// Named record owning a nested list; Create returns an existing same-named record with its
    /// lPinDefinition contents intact.
    /// </summary>
    public class dbGates
    {
        public string name;
        /// <summary>
        /// Starts empty for each instance; Delete removes the record from its parent list but
        /// leaves this list as it is.
        /// </summary>
        public ArrayList lPinDefinition = new ArrayList();

        //append new object to input ArrayList
        public void Attach( ArrayList lGates )
        {
            lGates.Add( this );
        }

        //central constructor
        public static dbGates Create( ArrayList lGates , string name )
        {
            dbGates f = Find( name ,lGates );
            if ( f != null ) return f;
            f = new ();
            f.name = "";
            f.name = name;
            lGates.Add( f );
            return f;
        }

        //another constructor
        public static dbGates CreateAny( ArrayList lGates , string name )
        {
            // Appends a second record even when the name exists, each with its own separate empty
            // lPinDefinition.
            dbGates f = new ();
            f.name = "";
            f.name = name;
            lGates.Add( f );
            return f;
        }

        //another constructor
        public static dbGates CreateNew( ArrayList lGates , string name )
        {
            // Unlike Create, the returned record always has an empty lPinDefinition, even when one
            // of this name existed.
            dbGates f = Find( name , lGates );
            if ( f!= null ) f.Delete( lGates );
            f = new ();
            f.name = "";
            f.name = name;
            lGates.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            // Moving carries lPinDefinition along because the list is a field of the moved object.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbGates f = (dbGates)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbGates f = (dbGates)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }

        //search by name in input ArrayList
        public static dbGates Find( string name , ArrayList from  )
        {
            // With an empty name key, this matches only records whose name is empty, not null
            // ones.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbGates f = (dbGates)from[i];
                if ( f.name == name ) return f;
            }
            return null;
        }
    }

    /// <summary>
    /// Unnamed record: Create takes no name, and there is no Find, so slots are identified only by
    /// reference or list position.
    /// </summary>
    public class dbSlots
    {
        /// <summary>
        /// Create sets this to empty, and no method here assigns any other value.
        /// </summary>
        public string name;
        public ArrayList lPinMapping = new ArrayList();

        //append new object to input ArrayList
        public void Attach( ArrayList lSlots )
        {
            lSlots.Add( this );
        }

        //central constructor
        public static dbSlots Create( ArrayList lSlots )
        {
            // Always appends; two calls give two distinct slots, each with an empty name and an
            // empty lPinMapping.
            dbSlots f = new ();
            f.name = "";
            lSlots.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            // With no name lookup, the caller must keep the reference to move or delete a
            // particular slot.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbSlots f = (dbSlots)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbSlots f = (dbSlots)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }
    }

    public class dbCellReference
    {
        public string name;
        /// <summary>
        /// No creator sets this, so it stays 0 until the caller assigns it.
        /// </summary>
        public int cellType;
        public ArrayList lPinNumber = new ArrayList();

        //append new object to input ArrayList
        public void Attach( ArrayList lCellReference )
        {
            lCellReference.Add( this );
        }

        //central constructor
        public static dbCellReference Create( ArrayList lCellReference , string name )
        {
            // Lookup ignores cellType, so an existing record with a matching name is returned
            // whatever its type.
            dbCellReference f = Find( name ,lCellReference );
            if ( f != null ) return f;
            f = new ();
            f.name = "";
            f.name = name;
            lCellReference.Add( f );
            return f;
        }

        //another constructor
        public static dbCellReference CreateAny( ArrayList lCellReference , string name )
        {
            dbCellReference f = new ();
            f.name = "";
            f.name = name;
            lCellReference.Add( f );
            return f;
        }

        //another constructor
        public static dbCellReference CreateNew( ArrayList lCellReference , string name )
        {
            // The discarded record's lPinNumber goes with it; the new record starts with an empty
            // list.
            dbCellReference f = Find( name , lCellReference );
            if ( f!= null ) f.Delete( lCellReference );
            f = new ();
            f.name = "";
            f.name = name;
            lCellReference.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbCellReference f = (dbCellReference)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            // Scanning from the end finds a recently appended record after fewer comparisons.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbCellReference f = (dbCellReference)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }

        //search by name in input ArrayList
        public static dbCellReference Find( string name , ArrayList from  )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbCellReference f = (dbCellReference)from[i];
                if ( f.name == name ) return f;
            }
            return null;
        }
    }

    /// <summary>
    /// Named record with a library string, an integer setting and a nested list.
    /// </summary>
    public class dbSymbolReference
    {
        public string name;
        /// <summary>
        /// Every creator sets this to empty, so it is never null on a freshly created record.
        /// </summary>
        public string libraryName;
        /// <summary>
        /// Left at 0 by all creators.
        /// </summary>
        public int defaultSymbol;
        public ArrayList lPinName = new ArrayList();

        //append new object to input ArrayList
        public void Attach( ArrayList lSymbolReference )
        {
            lSymbolReference.Add( this );
        }

        //central constructor
        public static dbSymbolReference Create( ArrayList lSymbolReference , string name )
        {
            // Lookup uses name alone, so two symbols with equal names but different libraryName
            // can coexist only through CreateAny.
            dbSymbolReference f = Find( name ,lSymbolReference );
            if ( f != null ) return f;
            f = new ();
            f.name = "";
            f.libraryName = "";
            f.name = name;
            lSymbolReference.Add( f );
            return f;
        }

        //another constructor
        public static dbSymbolReference CreateAny( ArrayList lSymbolReference , string name )
        {
            dbSymbolReference f = new ();
            f.name = "";
            f.libraryName = "";
            f.name = name;
            lSymbolReference.Add( f );
            return f;
        }

        //another constructor
        public static dbSymbolReference CreateNew( ArrayList lSymbolReference , string name )
        {
            // The caller must set libraryName again after replacement, since the new record starts
            // with it empty.
            dbSymbolReference f = Find( name , lSymbolReference );
            if ( f!= null ) f.Delete( lSymbolReference );
            f = new ();
            f.name = "";
            f.libraryName = "";
            f.name = name;
            lSymbolReference.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbSymbolReference f = (dbSymbolReference)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbSymbolReference f = (dbSymbolReference)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }

        //search by name in input ArrayList
        public static dbSymbolReference Find( string name , ArrayList from  )
        {
            // Matches on name only; libraryName plays no part in the search.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbSymbolReference f = (dbSymbolReference)from[i];
                if ( f.name == name ) return f;
            }
            return null;
        }
    }

    /// <summary>
    /// Record with seven descriptive strings and four child lists, each of which starts empty.
    /// </summary>
    public class dbPartNumber
    {
        public string name;
        /// <summary>
        /// Each creator sets all seven strings to empty before assigning name, so only name can end
        /// up null.
        /// </summary>
        public string partitionName;
        public string partName;
        public string description;
        public string label;
        public string refDesPrefix;
        public string partType;
        public ArrayList lSymbolReference = new ArrayList();
        public ArrayList lCellReference = new ArrayList();
        public ArrayList lSlots = new ArrayList();
        public ArrayList lGates = new ArrayList();

        //append new object to input ArrayList
        public void Attach( ArrayList lPartNumber )
        {
            lPartNumber.Add( this );
        }

        //central constructor
        public static dbPartNumber Create( ArrayList lPartNumber , string name )
        {
            // An existing record is returned as found, with its descriptive fields and child lists
            // untouched; the empty defaults apply only to new records.
            dbPartNumber f = Find( name ,lPartNumber );
            if ( f != null ) return f;
            f = new ();
            f.name = "";
            f.partitionName = "";
            f.partName = "";
            f.description = "";
            f.label = "";
            f.refDesPrefix = "";
            f.partType = "";
            f.name = name;
            lPartNumber.Add( f );
            return f;
        }

        //another constructor
        public static dbPartNumber CreateAny( ArrayList lPartNumber , string name )
        {
            // Skips the lookup, so two part numbers with one name can share the list, and Find
            // then reaches only the later one.
            dbPartNumber f = new ();
            f.name = "";
            f.partitionName = "";
            f.partName = "";
            f.description = "";
            f.label = "";
            f.refDesPrefix = "";
            f.partType = "";
            f.name = name;
            lPartNumber.Add( f );
            return f;
        }

        //another constructor
        public static dbPartNumber CreateNew( ArrayList lPartNumber , string name )
        {
            // Discards the newest same-named record together with its four child lists; the new
            // record starts with every field empty.
            dbPartNumber f = Find( name , lPartNumber );
            if ( f!= null ) f.Delete( lPartNumber );
            f = new ();
            f.name = "";
            f.partitionName = "";
            f.partName = "";
            f.description = "";
            f.label = "";
            f.refDesPrefix = "";
            f.partType = "";
            f.name = name;
            lPartNumber.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            // The moved record keeps its child lists, since they are fields of the object itself.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPartNumber f = (dbPartNumber)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPartNumber f = (dbPartNumber)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }

        //search by name in input ArrayList
        public static dbPartNumber Find( string name , ArrayList from  )
        {
            // Because the creators depend on this search, its backward order decides which
            // duplicate CreateNew replaces.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPartNumber f = (dbPartNumber)from[i];
                if ( f.name == name ) return f;
            }
            return null;
        }
    }

    /// <summary>
    /// Five string fields and no Find, so Create cannot deduplicate, and records are told apart
    /// only by reference.
    /// </summary>
    public class dbPartMap
    {
        public string name;
        public string libraryName;
        public string partName;
        public string aliasName;
        public string path;

        //append new object to input ArrayList
        public void Attach( ArrayList lPartMap )
        {
            lPartMap.Add( this );
        }

        //central constructor
        public static dbPartMap Create( ArrayList lPartMap  )
        {
            // Each call appends a record whose strings are all empty, never null.
            dbPartMap f = new ();
            f.name = "";
            f.libraryName = "";
            f.partName = "";
            f.aliasName = "";
            f.path = "";
            lPartMap.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPartMap f = (dbPartMap)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            // The search is by reference; a record with identical field values but a different
            // identity stays in the list.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbPartMap f = (dbPartMap)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Container holding seven lists; Create appends one to the caller's list, and nothing prevents
    /// several such containers in that list.
    /// </summary>
    public class dbTop2
    {
        public ArrayList lPartMap = new ArrayList();
        public ArrayList lPartNumber = new ArrayList();
        /// <summary>
        /// These lists start empty, and no method in these classes adds to them.
        /// </summary>
        public ArrayList lStackLibrary = new ArrayList();
        public ArrayList lPad = new ArrayList();
        public ArrayList lHole = new ArrayList();
        public ArrayList lPadHole = new ArrayList();
        public ArrayList lPt3 = new ArrayList();

        //append new object to input ArrayList
        public void Attach( ArrayList lTop2 )
        {
            lTop2.Add( this );
        }

        //central constructor
        public static dbTop2 Create( ArrayList lTop2  )
        {
            // The field initializers create the lists, so a new container can receive entries
            // right away.
            dbTop2 f = new ();
            lTop2.Add( f );
            return f;
        }

        //move from input ArrayList to input ArrayList
        public void Move ( ArrayList from , ArrayList to )
        {
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbTop2 f = (dbTop2)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    to.Add(f);
                    return;
                }
            }
        }

        //delete from input ArrayList
        public void Delete ( ArrayList from  )
        {
            // Removing the container from its list leaves its own lists and their entries
            // unchanged.
            for ( int i = from.Count - 1; i >= 0; i-- )
            {
                dbTop2 f = (dbTop2)from[i];
                if ( this == f )
                {
                    from.Remove(f);
                    return;
                }
            }
        }
    }
}
