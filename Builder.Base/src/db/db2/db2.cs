/*
 * Defines nine record types that live in ArrayLists the caller owns. Each type can be added to a
 * list with Attach, moved by reference to another list with Move, and removed with Delete. dbPt3
 * has no name and only a plain Create factory. The other eight are keyed by a name string: Find
 * scans a list from its end for an exact match, Create returns that match or appends a new object,
 * CreateAny always appends, and CreateNew removes the match before appending a fresh one. Nesting
 * uses ArrayList fields such as lStack, lStackLayer and lPt3, which each object allocates for
 * itself, while padName is only a string. No list enforces unique names or element types, and
 * every scan casts its entries, so callers must keep each list to one type.
 */
using System;
using System.Collections;

namespace Builder.Base.db.db2
{
	//===========================================================
	public class dbPt3
	{
		/// <summary>
        /// Attach Pt3 object to an arraylist
        /// </summary>
        /// <param name="lPt3">arraylist</param>
		public void Attach(ArrayList lPt3)
		{
			// No duplicate check is made. Attaching the same object twice leaves two entries, and
			// each later Move or Delete call removes only one of them.
			lPt3.Add(this);
		}

        /// <summary>
        /// There is no lookup here, unlike the named types below. Each call appends a distinct
        /// object, so three calls on an empty list leave three entries.
        /// </summary>
        public static dbPt3 Create(ArrayList lPt3)
		{
			dbPt3 o = new dbPt3();
			
			 // A dbPt3 built with new and then passed to Attach starts in the same all-zero state,
			 // because int fields default to zero.
			 o.x = 0;
			 o.y = 0;
			 o.z = 0;
			 
			lPt3.Add(o);
			return o;
		}

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			// Walks from the last entry toward the first and compares by reference, since the
			// class overloads neither == nor Equals. Another object with equal x, y and z never
			// matches. If this object is absent, or the list is empty, both lists stay unchanged.
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbPt3 o = (dbPt3)from[i];
                if (this == o)
                {
                    // ArrayList.Remove deletes the first entry equal to o, counting from the
                    // front. That is the entry just found unless the object is in the list more
                    // than once.
                    from.Remove(o);
                    // The object lands at the end of the target list, so its old position is lost.
                    // Passing the same list twice rotates it: a.Move(l, l) on [a, b, c] gives [b,
                    // c, a].
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            // Uses the same backward identity search as Move and returns after one removal, so an
            // object attached twice needs two calls to leave the list.
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbPt3 o = (dbPt3)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

		public int		x;
		public int		y;
		public int		z;
	}
	//===========================================================


	//===========================================================
	public class dbPad
	{
		/// <summary>
        /// Attach pad object to an arraylist
        /// </summary>
        /// <param name="lPad">arraylist</param>
		public void Attach(ArrayList lPad)
		{
			// This path skips the name check that Create makes, so it is one of the ways two pads
			// with the same name can end up in one list.
			lPad.Add(this);
		}

        public static dbPad Create(ArrayList lPad, string name)
		{
			// Get-or-create: if a pad with this name is already present, it is returned as is,
			// with its fields and lPt3 untouched, and nothing is added.
			dbPad o = Find(name, lPad);
			if (o != null) return o;
			
			o = new dbPad();
			
			 o.name = "";
			 // The name is stored exactly as passed. A null name is kept, and a later Find(null,
			 // ...) matches it, because string equality treats two nulls as equal.
			 o.name = name;
			 
			// The entry is appended at the end, so Find, which scans backward, reaches it before
			// any older entry.
			lPad.Add(o);
			return o;
		}

        public static dbPad CreateAny(ArrayList lPad, string name)
        {
            // There is no lookup, so a duplicate name is added alongside any existing one. From
            // then on, Find and Create return whichever duplicate was added last.
            dbPad o = new dbPad();

            o.name = "";
            o.name = name;

            lPad.Add(o);
            return o;
        }

        public static dbPad CreateNew(ArrayList lPad, string name)
        {
			// Replaces the pad: Find yields only the last match, so only that one is removed. With
			// [p1 "A", p2 "A"], CreateNew("A") removes p2 and appends p3, giving [p1, p3]; p1
			// survives.
			dbPad o = Find(name, lPad);
			if (o != null) o.Delete(lPad);
            
            // Nothing carries over from the removed pad. The replacement has zeroed int fields and
            // its own empty lPt3, and any other reference to the removed pad still points at the
            // old object.
            o = new dbPad();

            o.name = "";
            o.name = name;

            lPad.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbPad o = (dbPad)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbPad o = (dbPad)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbPad Find(string name, ArrayList from)
        {
			// The backward scan returns the most recently added match, using case-sensitive
			// ordinal string comparison, and returns null when nothing matches or the list is
			// empty. Every entry must be a non-null dbPad: another type fails the cast, and a null
			// entry throws on o.name.
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbPad o = (dbPad)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		/// <summary>
		/// Allocated per instance at construction, so every pad owns a separate list and never
		/// shares it with another pad.
		/// </summary>
		public ArrayList	lPt3 = new ArrayList();
		public int	clearance;
		public int	cornerHeight;
		public int	height;
		public int	originOffsetX;
		public int	originOffsetY;
		public int	shape;
		public int	tieLegWidth;
		public int	width;
	}
	//===========================================================


	//===========================================================
	public class dbHole
	{
		/// <summary>
        /// Attach hole object to an arraylist
        /// </summary>
        /// <param name="lHole">arraylist</param>
		public void Attach(ArrayList lHole)
		{
			// Attach is also how an object removed by Delete can be put back, since Delete leaves
			// the object itself unchanged.
			lHole.Add(this);
		}

        public static dbHole Create(ArrayList lHole, string name)
		{
			// The existing hole is returned when the name is found, so a second Create with the
			// same name does not reset DrillSize, ShapeType or the position fields.
			dbHole o = Find(name, lHole);
			if (o != null) return o;
			
			o = new dbHole();
			
			 o.name = "";
			 o.name = name;
			 
			lHole.Add(o);
			return o;
		}

        public static dbHole CreateAny(ArrayList lHole, string name)
        {
            // Always adds a new hole, even when several holes then share one name. Name lookups
            // afterwards reach only the newest of them.
            dbHole o = new dbHole();

            o.name = "";
            o.name = name;

            lHole.Add(o);
            return o;
        }

        public static dbHole CreateNew(ArrayList lHole, string name)
        {
			dbHole o = Find(name, lHole);
			// o.Delete removes the found instance by identity, not every hole with this name.
			if (o != null) o.Delete(lHole);
            
            o = new dbHole();

            o.name = "";
            o.name = name;

            lHole.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			// Only the reference changes lists, so the hole keeps all its field values after the
			// move.
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbHole o = (dbHole)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbHole o = (dbHole)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbHole Find(string name, ArrayList from)
        {
			// Returns null when no hole matches, and a caller that uses the result without
			// checking will throw.
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbHole o = (dbHole)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		public int	DrillSize;
		public int	ShapeType;
		public int	PositionX;
		public int	PositionY;
	}
	//===========================================================


	//===========================================================
	public class dbPadHole
	{
		/// <summary>
        /// Attach padHole object to an arraylist
        /// </summary>
        /// <param name="lPadHole">arraylist</param>
		public void Attach(ArrayList lPadHole)
		{
			lPadHole.Add(this);
		}

        public static dbPadHole Create(ArrayList lPadHole, string name)
		{
			dbPadHole o = Find(name, lPadHole);
			if (o != null) return o;
			
			o = new dbPadHole();
			
			 o.name = "";
			 // DrillSymbol starts as an empty string in all three factories. A dbPadHole made with
			 // new and passed to Attach keeps it null, so code that reads DrillSymbol must allow
			 // for both.
			 o.DrillSymbol = "";
			 o.name = name;
			 
			lPadHole.Add(o);
			return o;
		}

        public static dbPadHole CreateAny(ArrayList lPadHole, string name)
        {
            dbPadHole o = new dbPadHole();

            o.name = "";
            o.DrillSymbol = "";
            o.name = name;

            lPadHole.Add(o);
            return o;
        }

        public static dbPadHole CreateNew(ArrayList lPadHole, string name)
        {
			// When a match exists, it is dropped from this list together with everything in its
			// lPt3, and a blank pad-hole takes its place at the end.
			dbPadHole o = Find(name, lPadHole);
			if (o != null) o.Delete(lPadHole);
            
            o = new dbPadHole();

            o.name = "";
            o.DrillSymbol = "";
            o.name = name;

            lPadHole.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbPadHole o = (dbPadHole)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbPadHole o = (dbPadHole)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbPadHole Find(string name, ArrayList from)
        {
			// Matches on name alone; DrillSymbol, Shape and the other fields play no part in the
			// lookup.
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbPadHole o = (dbPadHole)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		/// <summary>
		/// Each pad-hole owns this list, separate from any pad's lPt3 even when the two objects
		/// share a name.
		/// </summary>
		public ArrayList	lPt3 = new ArrayList();
		public string	DrillSymbol;
		public int	DrillSymbolSize;
		public int	DrillSymbolType;
		public int	Height;
		public int	NegativeTolerance;
		public int	PositiveTolerance;
		public int	Plated;
		public int	Shape;
		public int	Type;
		public int	Width;
	}
	//===========================================================


	//===========================================================
	public class dbStackLayer
	{
		/// <summary>
        /// Attach stackLayer object to an arraylist
        /// </summary>
        /// <param name="lStackLayer">arraylist</param>
		public void Attach(ArrayList lStackLayer)
		{
			lStackLayer.Add(this);
		}

        public static dbStackLayer Create(ArrayList lStackLayer, string name)
		{
			dbStackLayer o = Find(name, lStackLayer);
			if (o != null) return o;
			
			o = new dbStackLayer();
			
			 o.name = "";
			 // padName begins as an empty string rather than null, so an unset layer compares
			 // equal to "" and not to null.
			 o.padName = "";
			 o.name = name;
			 
			lStackLayer.Add(o);
			return o;
		}

        public static dbStackLayer CreateAny(ArrayList lStackLayer, string name)
        {
            dbStackLayer o = new dbStackLayer();

            o.name = "";
            o.padName = "";
            o.name = name;

            lStackLayer.Add(o);
            return o;
        }

        public static dbStackLayer CreateNew(ArrayList lStackLayer, string name)
        {
			dbStackLayer o = Find(name, lStackLayer);
			// If the name is absent, Find returns null and the Delete step is skipped, so the
			// result is the same as CreateAny.
			if (o != null) o.Delete(lStackLayer);
            
            o = new dbStackLayer();

            o.name = "";
            o.padName = "";
            o.name = name;

            lStackLayer.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbStackLayer o = (dbStackLayer)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbStackLayer o = (dbStackLayer)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbStackLayer Find(string name, ArrayList from)
        {
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbStackLayer o = (dbStackLayer)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		/// <summary>
		/// Held as a plain string with no object reference beside it; nothing in this class checks
		/// that the name exists in any list.
		/// </summary>
		public string	padName;
	}
	//===========================================================


	//===========================================================
	public class dbStack
	{
		/// <summary>
        /// Attach stack object to an arraylist
        /// </summary>
        /// <param name="lStack">arraylist</param>
		public void Attach(ArrayList lStack)
		{
			lStack.Add(this);
		}

        public static dbStack Create(ArrayList lStack, string name)
		{
			// Create returns an existing stack unchanged, so its lStackLayer contents and padType
			// survive repeated Create calls with the same name.
			dbStack o = Find(name, lStack);
			if (o != null) return o;
			
			o = new dbStack();
			
			 o.name = "";
			 o.name = name;
			 
			lStack.Add(o);
			return o;
		}

        public static dbStack CreateAny(ArrayList lStack, string name)
        {
            dbStack o = new dbStack();

            o.name = "";
            o.name = name;

            lStack.Add(o);
            return o;
        }

        public static dbStack CreateNew(ArrayList lStack, string name)
        {
			dbStack o = Find(name, lStack);
			// Removing the old stack from this list does not clear its lStackLayer. The layers
			// stay reachable through any other reference to the old stack.
			if (o != null) o.Delete(lStack);
            
            o = new dbStack();

            o.name = "";
            o.name = name;

            lStack.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbStack o = (dbStack)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbStack o = (dbStack)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbStack Find(string name, ArrayList from)
        {
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbStack o = (dbStack)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		/// <summary>
		/// Allocated when the stack is constructed, so each stack starts with its own empty layer
		/// list.
		/// </summary>
		public ArrayList	lStackLayer = new ArrayList();
		public int	padType;
	}
	//===========================================================


	//===========================================================
	public class dbStackLibrary
	{
		/// <summary>
        /// Attach stackLibrary object to an arraylist
        /// </summary>
        /// <param name="lStackLibrary">arraylist</param>
		public void Attach(ArrayList lStackLibrary)
		{
			lStackLibrary.Add(this);
		}

        public static dbStackLibrary Create(ArrayList lStackLibrary, string name)
		{
			// Lookup is linear, so each Create costs one pass over the library list before
			// anything is appended.
			dbStackLibrary o = Find(name, lStackLibrary);
			if (o != null) return o;
			
			o = new dbStackLibrary();
			
			 o.name = "";
			 o.name = name;
			 
			lStackLibrary.Add(o);
			return o;
		}

        public static dbStackLibrary CreateAny(ArrayList lStackLibrary, string name)
        {
            dbStackLibrary o = new dbStackLibrary();

            o.name = "";
            o.name = name;

            lStackLibrary.Add(o);
            return o;
        }

        public static dbStackLibrary CreateNew(ArrayList lStackLibrary, string name)
        {
			dbStackLibrary o = Find(name, lStackLibrary);
			if (o != null) o.Delete(lStackLibrary);
            
            o = new dbStackLibrary();

            o.name = "";
            o.name = name;

            lStackLibrary.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                // The cast assumes the list holds only dbStackLibrary objects. A mixed list throws
                // InvalidCastException when the scan reaches a foreign entry before it finds this
                // object.
                dbStackLibrary o = (dbStackLibrary)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbStackLibrary o = (dbStackLibrary)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbStackLibrary Find(string name, ArrayList from)
        {
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbStackLibrary o = (dbStackLibrary)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		/// <summary>
		/// Allocated with the library, so Move and Delete carry the nested lStack along with the
		/// object rather than copying it.
		/// </summary>
		public ArrayList	lStack = new ArrayList();
	}
	//===========================================================


	//===========================================================
	public class dbPinMapping
	{
		/// <summary>
        /// Attach pinMapping object to an arraylist
        /// </summary>
        /// <param name="lPinMapping">arraylist</param>
		public void Attach(ArrayList lPinMapping)
		{
			lPinMapping.Add(this);
		}

        public static dbPinMapping Create(ArrayList lPinMapping, string name)
		{
			dbPinMapping o = Find(name, lPinMapping);
			if (o != null) return o;
			
			o = new dbPinMapping();
			
			 o.name = "";
			 // number is a string, not an int, and starts empty. Only name is used for lookup;
			 // number plays no part in matching.
			 o.number = "";
			 o.name = name;
			 
			lPinMapping.Add(o);
			return o;
		}

        public static dbPinMapping CreateAny(ArrayList lPinMapping, string name)
        {
            dbPinMapping o = new dbPinMapping();

            o.name = "";
            o.number = "";
            o.name = name;

            lPinMapping.Add(o);
            return o;
        }

        public static dbPinMapping CreateNew(ArrayList lPinMapping, string name)
        {
			dbPinMapping o = Find(name, lPinMapping);
			// As with the other named types, only the last entry with this name is replaced;
			// earlier duplicates remain.
			if (o != null) o.Delete(lPinMapping);
            
            o = new dbPinMapping();

            o.name = "";
            o.number = "";
            o.name = name;

            lPinMapping.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbPinMapping o = (dbPinMapping)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbPinMapping o = (dbPinMapping)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbPinMapping Find(string name, ArrayList from)
        {
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				// Matches on name only, so two mappings with the same number but different names
				// are both kept and found separately.
				dbPinMapping o = (dbPinMapping)from[i];
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		public string	number;
	}
	//===========================================================


	//===========================================================
	public class dbPinDefinition
	{
		/// <summary>
        /// Attach pinDefinition object to an arraylist
        /// </summary>
        /// <param name="lPinDefinition">arraylist</param>
		public void Attach(ArrayList lPinDefinition)
		{
			lPinDefinition.Add(this);
		}

        public static dbPinDefinition Create(ArrayList lPinDefinition, string name)
		{
			dbPinDefinition o = Find(name, lPinDefinition);
			if (o != null) return o;
			
			o = new dbPinDefinition();
			
			 o.name = "";
			 // pinType is a free-form string that starts empty; nothing here restricts its values.
			 o.pinType = "";
			 o.name = name;
			 
			lPinDefinition.Add(o);
			return o;
		}

        public static dbPinDefinition CreateAny(ArrayList lPinDefinition, string name)
        {
            dbPinDefinition o = new dbPinDefinition();

            o.name = "";
            o.pinType = "";
            o.name = name;

            lPinDefinition.Add(o);
            return o;
        }

        public static dbPinDefinition CreateNew(ArrayList lPinDefinition, string name)
        {
			// Find and then Delete scan the list twice: once to locate the last match by name, and
			// again to locate that same object by identity.
			dbPinDefinition o = Find(name, lPinDefinition);
			if (o != null) o.Delete(lPinDefinition);
            
            o = new dbPinDefinition();

            o.name = "";
            o.pinType = "";
            o.name = name;

            lPinDefinition.Add(o);
            return o;
        }

		public void Move(ArrayList from, ArrayList to)
		// move from list to another
        {
			for (int i = from.Count - 1; i >= 0; i--) 
			{
                dbPinDefinition o = (dbPinDefinition)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    to.Add(o);
                    return;
                }
            }
        }

        public void Delete(ArrayList from)
        // delete from list
        {            
            for (int i = from.Count - 1; i >= 0; i--)
            {
                dbPinDefinition o = (dbPinDefinition)from[i];
                if (this == o)
                {
                    from.Remove(o);
                    return;
                }
            }
        }

        // find the named structure
        public static dbPinDefinition Find(string name, ArrayList from)
        {
			for (int i = from.Count - 1; i >= 0; i--) 
            {
				dbPinDefinition o = (dbPinDefinition)from[i];
				// A null entry in the list throws here on o.name, so lists passed to Find must not
				// contain null.
				if (o.name == name) return o;
            }
			return null;    
        }

		public string	name;
		public string	pinType;
	}
	//===========================================================
}
