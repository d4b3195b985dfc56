/*
 * Keeps records made of public fields in ArrayLists that callers own and pass in; no type holds a
 * list of its own instances. The ten named types share one set of operations. Find scans a list
 * from the end by name. Create returns a match or appends a fresh record. CreateAny appends
 * without looking. CreateNew removes a match and then appends. Move and Delete locate an instance
 * by reference. The unnamed dbVariance8 and dbPadShapes offer only Attach, Create, Move and
 * Delete. Any list scanned by Find, Move or Delete must hold only that type, because each element
 * read is cast to it.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Builder.Base.db
{
	/// <summary>
	/// A named record with a sequence number. Each named class below repeats this set of methods.
	/// Create is the call that avoids adding a second record with a name already in the list.
	/// </summary>
	public class dbVariance1
	{
		/// <summary>
		/// This is the only key Find matches on. It is compared with string ==, so matching is
		/// exact and case-sensitive, and a null name matches only another null name.
		/// </summary>
		public string name;
		/// <summary>
		/// None of this class's methods assign it, so it stays 0 unless a caller sets it.
		/// </summary>
		public int seq;

		/// <summary>
		/// Appends this instance with no name or duplicate check, so attaching it twice puts the
		/// same reference in the list twice.
		/// </summary>
		public void Attach(ArrayList lVariance1)
		{
			lVariance1.Add(this);
		}

		/// <summary>
		/// Find-or-add. If an entry already has this name, the most recently added such entry is
		/// returned unchanged and the list is untouched; otherwise a new record is appended. For
		/// example, on a list [a, b] where b.name is "x", Create(list, "x") returns b and the count
		/// stays 2.
		/// </summary>
		public static dbVariance1 Create(ArrayList lVariance1, string name)
		{
			dbVariance1 new_dbVariance1 = Find(name, lVariance1);
			if (new_dbVariance1 != null)
				return new_dbVariance1;
			else
			{
				new_dbVariance1 = new dbVariance1();
				new_dbVariance1.name = "";
				// The record ends up holding exactly the argument, null included, and Find can
				// match it by that value afterwards.
				new_dbVariance1.name = name;
				lVariance1.Add(new_dbVariance1);
				return new_dbVariance1;
			}
		}

		/// <summary>
		/// Appends unconditionally, so names may repeat. Later calls to Find and Create see the
		/// newest duplicate first, because they scan from the end.
		/// </summary>
		public static dbVariance1 CreateAny(ArrayList lVariance1, string name)
		{
			dbVariance1 new_dbVariance1 = new dbVariance1();
			new_dbVariance1.name = "";
			new_dbVariance1.name = name;
			lVariance1.Add(new_dbVariance1);
			return new_dbVariance1;
		}

		/// <summary>
		/// Replace-by-name. It removes at most one existing match, the one Find reports, and then
		/// appends a fresh record with default fields. For example, [A("x"), B("y"), C("x")]
		/// becomes [A, B, D("x")]: A survives, and nothing set on C is carried over to D.
		/// </summary>
		public static dbVariance1 CreateNew(ArrayList lVariance1, string name)
		{
			dbVariance1 new_dbVariance1 = Find(name, lVariance1);
			if (new_dbVariance1 != null)
				new_dbVariance1.Delete(lVariance1);
			new_dbVariance1 = new dbVariance1();
			new_dbVariance1.name = "";
			new_dbVariance1.name = name;
			lVariance1.Add(new_dbVariance1);
			return new_dbVariance1;
		}

		/// <summary>
		/// Transfers this exact instance, matched by reference and not by name, from one list to
		/// the other, and stops after the first hit. If the instance is not in from, neither list
		/// changes.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance1 move_dbVariance1 = (dbVariance1)from[i];
				if (this == move_dbVariance1)
				{
					// ArrayList.Remove takes out the first occurrence of the object, while the
					// loop found the last one. The two differ only when the same instance was
					// attached more than once.
					from.Remove(move_dbVariance1);
					// The instance goes to the end of to, so it becomes the first candidate for a
					// backward Find in that list.
					to.Add(move_dbVariance1);
					return;
				}
			}
		}

		/// <summary>
		/// Removes this instance by reference and disposes nothing, so other references to it stay
		/// usable. An instance that is not in the list is ignored.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance1 delete_dbVariance1 = (dbVariance1)from[i];
				if (this == delete_dbVariance1)
				{
					from.Remove(delete_dbVariance1);
					return;
				}
			}
		}

		/// <summary>
		/// A linear scan from the last index down, so the newest entry with the name wins. It
		/// returns null when nothing matches or the list is empty. Create and CreateNew each pay
		/// for one such scan.
		/// </summary>
		public static dbVariance1 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance1 find_dbVariance1 = (dbVariance1)from[i];
				if (find_dbVariance1.name == name)
					return find_dbVariance1;
			}
			return null;
		}
	}

	/// <summary>
	/// The same operations as dbVariance1, plus newName, which every create path sets to an empty
	/// string rather than leaving it null.
	/// </summary>
	public class dbVariance2
	{
		public string name;
		/// <summary>
		/// Find never looks at this field, so two records may share a newName without conflict.
		/// </summary>
		public string newName;
		public int seq;

		public void Attach(ArrayList lVariance2)
		{
			lVariance2.Add(this);
		}

		/// <summary>
		/// An existing match is returned as it is, so its newName keeps whatever value it already
		/// had instead of being reset to empty.
		/// </summary>
		public static dbVariance2 Create(ArrayList lVariance2, string name)
		{
			dbVariance2 new_dbVariance2 = Find(name, lVariance2);
			if (new_dbVariance2 != null)
				return new_dbVariance2;
			else
			{
				new_dbVariance2 = new dbVariance2();
				new_dbVariance2.name = "";
				new_dbVariance2.newName = "";
				new_dbVariance2.name = name;
				lVariance2.Add(new_dbVariance2);
				return new_dbVariance2;
			}
		}

		/// <summary>
		/// Names may repeat after this call. Create on the same name then returns the newest of the
		/// duplicates.
		/// </summary>
		public static dbVariance2 CreateAny(ArrayList lVariance2, string name)
		{
			dbVariance2 new_dbVariance2 = new dbVariance2();
			new_dbVariance2.name = "";
			new_dbVariance2.newName = "";
			new_dbVariance2.name = name;
			lVariance2.Add(new_dbVariance2);
			return new_dbVariance2;
		}

		/// <summary>
		/// Unlike Create, this loses the old record's newName, because the replacement starts with
		/// newName empty.
		/// </summary>
		public static dbVariance2 CreateNew(ArrayList lVariance2, string name)
		{
			dbVariance2 new_dbVariance2 = Find(name, lVariance2);
			if (new_dbVariance2 != null)
				new_dbVariance2.Delete(lVariance2);
			new_dbVariance2 = new dbVariance2();
			new_dbVariance2.name = "";
			new_dbVariance2.newName = "";
			new_dbVariance2.name = name;
			lVariance2.Add(new_dbVariance2);
			return new_dbVariance2;
		}

		/// <summary>
		/// The match is by reference, so a different record with the same name is never moved in
		/// its place.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance2 move_dbVariance2 = (dbVariance2)from[i];
				if (this == move_dbVariance2)
				{
					from.Remove(move_dbVariance2);
					to.Add(move_dbVariance2);
					return;
				}
			}
		}

		/// <summary>
		/// Only the first matching reference is acted on, and the loop returns at once. An absent
		/// instance leaves the list unchanged.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance2 delete_dbVariance2 = (dbVariance2)from[i];
				if (this == delete_dbVariance2)
				{
					from.Remove(delete_dbVariance2);
					return;
				}
			}
		}

		/// <summary>
		/// Every element must be a dbVariance2, since each one is cast before its name is compared.
		/// </summary>
		public static dbVariance2 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance2 find_dbVariance2 = (dbVariance2)from[i];
				if (find_dbVariance2.name == name)
					return find_dbVariance2;
			}
			return null;
		}
	}

	/// <summary>
	/// A named record that also owns two child lists, lView and lUniqueValue, alongside name and
	/// newName.
	/// </summary>
	public class dbVariance3
	{
		public string name;
		public string newName;
		/// <summary>
		/// The field initialiser allocates this per instance, so each record starts with its own
		/// empty list and the create methods need not set it.
		/// </summary>
		public System.Collections.ArrayList lView = new ArrayList();
		/// <summary>
		/// Also allocated per instance; none of this class's methods add to it or read it.
		/// </summary>
		public System.Collections.ArrayList lUniqueValue = new ArrayList();
		public int seq;

		public void Attach(ArrayList lVariance3)
		{
			lVariance3.Add(this);
		}

		/// <summary>
		/// A matched record comes back with its child lists as they are; only a newly made record
		/// starts with both lists empty.
		/// </summary>
		public static dbVariance3 Create(ArrayList lVariance3, string name)
		{
			dbVariance3 new_dbVariance3 = Find(name, lVariance3);
			if (new_dbVariance3 != null)
				return new_dbVariance3;
			else
			{
				new_dbVariance3 = new dbVariance3();
				new_dbVariance3.name = "";
				new_dbVariance3.newName = "";
				new_dbVariance3.name = name;
				lVariance3.Add(new_dbVariance3);
				return new_dbVariance3;
			}
		}

		/// <summary>
		/// Each call builds a separate record with its own pair of empty child lists, even when the
		/// name repeats.
		/// </summary>
		public static dbVariance3 CreateAny(ArrayList lVariance3, string name)
		{
			dbVariance3 new_dbVariance3 = new dbVariance3();
			new_dbVariance3.name = "";
			new_dbVariance3.newName = "";
			new_dbVariance3.name = name;
			lVariance3.Add(new_dbVariance3);
			return new_dbVariance3;
		}

		/// <summary>
		/// The removed record keeps its lView and lUniqueValue contents, and the replacement starts
		/// with both empty. Callers must copy any children across if they still need them.
		/// </summary>
		public static dbVariance3 CreateNew(ArrayList lVariance3, string name)
		{
			dbVariance3 new_dbVariance3 = Find(name, lVariance3);
			if (new_dbVariance3 != null)
				new_dbVariance3.Delete(lVariance3);
			new_dbVariance3 = new dbVariance3();
			new_dbVariance3.name = "";
			new_dbVariance3.newName = "";
			new_dbVariance3.name = name;
			lVariance3.Add(new_dbVariance3);
			return new_dbVariance3;
		}

		/// <summary>
		/// The child lists travel with the record because they are fields of the same object.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance3 move_dbVariance3 = (dbVariance3)from[i];
				if (this == move_dbVariance3)
				{
					from.Remove(move_dbVariance3);
					to.Add(move_dbVariance3);
					return;
				}
			}
		}

		/// <summary>
		/// The child lists are not cleared, so anything still holding this record can still read
		/// them.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance3 delete_dbVariance3 = (dbVariance3)from[i];
				if (this == delete_dbVariance3)
				{
					from.Remove(delete_dbVariance3);
					return;
				}
			}
		}

		/// <summary>
		/// Returns the newest record carrying the name, or null; the child lists play no part in
		/// the match.
		/// </summary>
		public static dbVariance3 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance3 find_dbVariance3 = (dbVariance3)from[i];
				if (find_dbVariance3.name == name)
					return find_dbVariance3;
			}
			return null;
		}
	}

	/// <summary>
	/// A named record holding lPadStack and lUniqueValue lists. It has no newName field, so the
	/// create methods set only name.
	/// </summary>
	public class dbVariance4
	{
		public string name;
		/// <summary>
		/// A fresh empty list per instance, which the create methods leave untouched.
		/// </summary>
		public System.Collections.ArrayList lPadStack = new ArrayList();
		public System.Collections.ArrayList lUniqueValue = new ArrayList();
		public int seq;

		public void Attach(ArrayList lVariance4)
		{
			lVariance4.Add(this);
		}

		/// <summary>
		/// If a record with the name exists, its lPadStack list is returned with the record
		/// unchanged; a new record starts with an empty list.
		/// </summary>
		public static dbVariance4 Create(ArrayList lVariance4, string name)
		{
			dbVariance4 new_dbVariance4 = Find(name, lVariance4);
			if (new_dbVariance4 != null)
				return new_dbVariance4;
			else
			{
				new_dbVariance4 = new dbVariance4();
				new_dbVariance4.name = "";
				new_dbVariance4.name = name;
				lVariance4.Add(new_dbVariance4);
				return new_dbVariance4;
			}
		}

		public static dbVariance4 CreateAny(ArrayList lVariance4, string name)
		{
			dbVariance4 new_dbVariance4 = new dbVariance4();
			new_dbVariance4.name = "";
			new_dbVariance4.name = name;
			lVariance4.Add(new_dbVariance4);
			return new_dbVariance4;
		}

		/// <summary>
		/// Replacing by name discards the old record's lPadStack entries from this list's point of
		/// view, because the new record has its own empty lists.
		/// </summary>
		public static dbVariance4 CreateNew(ArrayList lVariance4, string name)
		{
			dbVariance4 new_dbVariance4 = Find(name, lVariance4);
			if (new_dbVariance4 != null)
				new_dbVariance4.Delete(lVariance4);
			new_dbVariance4 = new dbVariance4();
			new_dbVariance4.name = "";
			new_dbVariance4.name = name;
			lVariance4.Add(new_dbVariance4);
			return new_dbVariance4;
		}

		/// <summary>
		/// Moves the record by reference; elements in its lPadStack are not moved separately.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance4 move_dbVariance4 = (dbVariance4)from[i];
				if (this == move_dbVariance4)
				{
					from.Remove(move_dbVariance4);
					to.Add(move_dbVariance4);
					return;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance4 delete_dbVariance4 = (dbVariance4)from[i];
				if (this == delete_dbVariance4)
				{
					from.Remove(delete_dbVariance4);
					return;
				}
			}
		}

		/// <summary>
		/// A null name matches a record whose name is null, because string == treats two nulls as
		/// equal.
		/// </summary>
		public static dbVariance4 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance4 find_dbVariance4 = (dbVariance4)from[i];
				if (find_dbVariance4.name == name)
					return find_dbVariance4;
			}
			return null;
		}
	}

	/// <summary>
	/// A named record with a rotation and an origin point.
	/// </summary>
	public class dbVariance5
	{
		public string name;
		/// <summary>
		/// No create path sets this, so it starts at 0.
		/// </summary>
		public int rotation;
		/// <summary>
		/// The initialiser gives each instance its own Point; the create methods then set its x and
		/// y to 0 explicitly.
		/// </summary>
		public Point origin = new Point();
		public int seq;

		public void Attach(ArrayList lVariance5)
		{
			lVariance5.Add(this);
		}

		/// <summary>
		/// A matched record is returned with its existing origin and rotation; only a newly made
		/// record has its origin zeroed.
		/// </summary>
		public static dbVariance5 Create(ArrayList lVariance5, string name)
		{
			dbVariance5 new_dbVariance5 = Find(name, lVariance5);
			if (new_dbVariance5 != null)
				return new_dbVariance5;
			else
			{
				new_dbVariance5 = new dbVariance5();
				new_dbVariance5.name = "";
				new_dbVariance5.origin.x = 0;
				new_dbVariance5.origin.y = 0;
				new_dbVariance5.name = name;
				lVariance5.Add(new_dbVariance5);
				return new_dbVariance5;
			}
		}

		/// <summary>
		/// Each record gets a separate Point, so changing one record's origin does not affect
		/// another's.
		/// </summary>
		public static dbVariance5 CreateAny(ArrayList lVariance5, string name)
		{
			dbVariance5 new_dbVariance5 = new dbVariance5();
			new_dbVariance5.name = "";
			new_dbVariance5.origin.x = 0;
			new_dbVariance5.origin.y = 0;
			new_dbVariance5.name = name;
			lVariance5.Add(new_dbVariance5);
			return new_dbVariance5;
		}

		/// <summary>
		/// The replacement starts at origin (0, 0) with rotation 0, whatever the removed record
		/// held.
		/// </summary>
		public static dbVariance5 CreateNew(ArrayList lVariance5, string name)
		{
			dbVariance5 new_dbVariance5 = Find(name, lVariance5);
			if (new_dbVariance5 != null)
				new_dbVariance5.Delete(lVariance5);
			new_dbVariance5 = new dbVariance5();
			new_dbVariance5.name = "";
			new_dbVariance5.origin.x = 0;
			new_dbVariance5.origin.y = 0;
			new_dbVariance5.name = name;
			lVariance5.Add(new_dbVariance5);
			return new_dbVariance5;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance5 move_dbVariance5 = (dbVariance5)from[i];
				if (this == move_dbVariance5)
				{
					from.Remove(move_dbVariance5);
					to.Add(move_dbVariance5);
					return;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance5 delete_dbVariance5 = (dbVariance5)from[i];
				if (this == delete_dbVariance5)
				{
					from.Remove(delete_dbVariance5);
					return;
				}
			}
		}

		public static dbVariance5 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance5 find_dbVariance5 = (dbVariance5)from[i];
				if (find_dbVariance5.name == name)
					return find_dbVariance5;
			}
			return null;
		}
	}

	/// <summary>
	/// A named record with an assignedName that starts empty on every create path.
	/// </summary>
	public class dbVariance6
	{
		public string name;
		/// <summary>
		/// A free-form string; only name is used for matching, so assignedName may repeat across
		/// records.
		/// </summary>
		public string assignedName;
		public int seq;

		public void Attach(ArrayList lVariance6)
		{
			lVariance6.Add(this);
		}

		/// <summary>
		/// Returns a match without touching its assignedName.
		/// </summary>
		public static dbVariance6 Create(ArrayList lVariance6, string name)
		{
			dbVariance6 new_dbVariance6 = Find(name, lVariance6);
			if (new_dbVariance6 != null)
				return new_dbVariance6;
			else
			{
				new_dbVariance6 = new dbVariance6();
				new_dbVariance6.name = "";
				new_dbVariance6.assignedName = "";
				new_dbVariance6.name = name;
				lVariance6.Add(new_dbVariance6);
				return new_dbVariance6;
			}
		}

		public static dbVariance6 CreateAny(ArrayList lVariance6, string name)
		{
			dbVariance6 new_dbVariance6 = new dbVariance6();
			new_dbVariance6.name = "";
			new_dbVariance6.assignedName = "";
			new_dbVariance6.name = name;
			lVariance6.Add(new_dbVariance6);
			return new_dbVariance6;
		}

		/// <summary>
		/// The replacement's assignedName is empty, so any value on the removed record must be
		/// reapplied by the caller.
		/// </summary>
		public static dbVariance6 CreateNew(ArrayList lVariance6, string name)
		{
			dbVariance6 new_dbVariance6 = Find(name, lVariance6);
			if (new_dbVariance6 != null)
				new_dbVariance6.Delete(lVariance6);
			new_dbVariance6 = new dbVariance6();
			new_dbVariance6.name = "";
			new_dbVariance6.assignedName = "";
			new_dbVariance6.name = name;
			lVariance6.Add(new_dbVariance6);
			return new_dbVariance6;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance6 move_dbVariance6 = (dbVariance6)from[i];
				if (this == move_dbVariance6)
				{
					from.Remove(move_dbVariance6);
					to.Add(move_dbVariance6);
					return;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance6 delete_dbVariance6 = (dbVariance6)from[i];
				if (this == delete_dbVariance6)
				{
					from.Remove(delete_dbVariance6);
					return;
				}
			}
		}

		/// <summary>
		/// The newest record with the given name wins when names repeat.
		/// </summary>
		public static dbVariance6 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance6 find_dbVariance6 = (dbVariance6)from[i];
				if (find_dbVariance6.name == name)
					return find_dbVariance6;
			}
			return null;
		}
	}

	/// <summary>
	/// A named record with mask, rotation, origin and padName. After creation, mask and rotation
	/// are 0, origin is (0, 0) and padName is empty.
	/// </summary>
	public class dbVariance7
	{
		public string name;
		/// <summary>
		/// An int that no method here reads or sets; it stays 0 unless a caller assigns it.
		/// </summary>
		public int mask;
		public int rotation;
		public Point origin = new Point();
		/// <summary>
		/// A plain string that no method here checks against any list of pad stacks.
		/// </summary>
		public string padName;
		public int seq;

		public void Attach(ArrayList lVariance7)
		{
			lVariance7.Add(this);
		}

		/// <summary>
		/// A name match returns the existing record with its mask, rotation, origin and padName all
		/// left as they were.
		/// </summary>
		public static dbVariance7 Create(ArrayList lVariance7, string name)
		{
			dbVariance7 new_dbVariance7 = Find(name, lVariance7);
			if (new_dbVariance7 != null)
				return new_dbVariance7;
			else
			{
				new_dbVariance7 = new dbVariance7();
				new_dbVariance7.name = "";
				new_dbVariance7.origin.x = 0;
				new_dbVariance7.origin.y = 0;
				new_dbVariance7.padName = "";
				new_dbVariance7.name = name;
				lVariance7.Add(new_dbVariance7);
				return new_dbVariance7;
			}
		}

		public static dbVariance7 CreateAny(ArrayList lVariance7, string name)
		{
			dbVariance7 new_dbVariance7 = new dbVariance7();
			new_dbVariance7.name = "";
			new_dbVariance7.origin.x = 0;
			new_dbVariance7.origin.y = 0;
			new_dbVariance7.padName = "";
			new_dbVariance7.name = name;
			lVariance7.Add(new_dbVariance7);
			return new_dbVariance7;
		}

		/// <summary>
		/// The replacement is reset in full: origin (0, 0), padName empty, and mask and rotation 0.
		/// </summary>
		public static dbVariance7 CreateNew(ArrayList lVariance7, string name)
		{
			dbVariance7 new_dbVariance7 = Find(name, lVariance7);
			if (new_dbVariance7 != null)
				new_dbVariance7.Delete(lVariance7);
			new_dbVariance7 = new dbVariance7();
			new_dbVariance7.name = "";
			new_dbVariance7.origin.x = 0;
			new_dbVariance7.origin.y = 0;
			new_dbVariance7.padName = "";
			new_dbVariance7.name = name;
			lVariance7.Add(new_dbVariance7);
			return new_dbVariance7;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance7 move_dbVariance7 = (dbVariance7)from[i];
				if (this == move_dbVariance7)
				{
					from.Remove(move_dbVariance7);
					to.Add(move_dbVariance7);
					return;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance7 delete_dbVariance7 = (dbVariance7)from[i];
				if (this == delete_dbVariance7)
				{
					from.Remove(delete_dbVariance7);
					return;
				}
			}
		}

		/// <summary>
		/// Matches on name only; two records with the same padName but different names are both
		/// kept.
		/// </summary>
		public static dbVariance7 Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance7 find_dbVariance7 = (dbVariance7)from[i];
				if (find_dbVariance7.name == name)
					return find_dbVariance7;
			}
			return null;
		}
	}

	/// <summary>
	/// An unnamed record. It has no Find, CreateAny or CreateNew, and instances are told apart only
	/// by reference.
	/// </summary>
	public class dbVariance8
	{
		/// <summary>
		/// A per-instance list that starts empty; none of this class's methods fill it.
		/// </summary>
		public System.Collections.ArrayList lLayer = new ArrayList();
		public int seq;

		public void Attach(ArrayList lVariance8)
		{
			lVariance8.Add(this);
		}

		/// <summary>
		/// Always appends a new instance, so repeated calls grow the list. seq is set to 0
		/// explicitly, which equals its default.
		/// </summary>
		public static dbVariance8 Create(ArrayList lVariance8)
		{
			dbVariance8 new_dbVariance8 = new dbVariance8();
			new_dbVariance8.seq = 0;
			lVariance8.Add(new_dbVariance8);
			return new_dbVariance8;
		}

		/// <summary>
		/// With no name to search by, callers must hold the instance reference to move it.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance8 move_dbVariance8 = (dbVariance8)from[i];
				if (this == move_dbVariance8)
				{
					from.Remove(move_dbVariance8);
					to.Add(move_dbVariance8);
					return;
				}
			}
		}

		/// <summary>
		/// Removes by reference only; a second instance with the same layers stays in the list.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbVariance8 delete_dbVariance8 = (dbVariance8)from[i];
				if (this == delete_dbVariance8)
				{
					from.Remove(delete_dbVariance8);
					return;
				}
			}
		}
	}

	/// <summary>
	/// An unnamed record pairing a layer name and a shape name with a width and a height.
	/// </summary>
	public class dbPadShapes
	{
		public string layerName;
		public string shapeName;
		public int width;
		public int height;

		public void Attach(ArrayList lPadShapes)
		{
			lPadShapes.Add(this);
		}

		/// <summary>
		/// Always appends. Strings start empty and sizes start at 0, and with no lookup, several
		/// entries may describe the same layer.
		/// </summary>
		public static dbPadShapes Create(ArrayList lPadShapes)
		{
			dbPadShapes new_dbPadShapes = new dbPadShapes();
			new_dbPadShapes.layerName = "";
			new_dbPadShapes.shapeName = "";
			new_dbPadShapes.width = 0;
			new_dbPadShapes.height = 0;
			lPadShapes.Add(new_dbPadShapes);
			return new_dbPadShapes;
		}

		/// <summary>
		/// The match is by reference, so moving one entry leaves others with equal field values in
		/// place.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadShapes move_dbPadShapes = (dbPadShapes)from[i];
				if (this == move_dbPadShapes)
				{
					from.Remove(move_dbPadShapes);
					to.Add(move_dbPadShapes);
					return;
				}
			}
		}

		/// <summary>
		/// An entry absent from the list is ignored without error.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadShapes delete_dbPadShapes = (dbPadShapes)from[i];
				if (this == delete_dbPadShapes)
				{
					from.Remove(delete_dbPadShapes);
					return;
				}
			}
		}
	}

	/// <summary>
	/// A named record of hole dimensions. No create path sets its int fields, so they start at 0.
	/// </summary>
	public class dbPadStackHole
	{
		public string name;
		public int Height;
		public int NegativeTolerance;
		public int PositiveTolerance;
		public int Plated;
		public int Shape;
		public int Width;

		public void Attach(ArrayList lPadStackHole)
		{
			lPadStackHole.Add(this);
		}

		/// <summary>
		/// An existing hole with the name is returned with its dimensions intact; a new one starts
		/// with every dimension at 0.
		/// </summary>
		public static dbPadStackHole Create(ArrayList lPadStackHole, string name)
		{
			dbPadStackHole new_dbPadStackHole = Find(name, lPadStackHole);
			if (new_dbPadStackHole != null)
				return new_dbPadStackHole;
			else
			{
				new_dbPadStackHole = new dbPadStackHole();
				new_dbPadStackHole.name = "";
				new_dbPadStackHole.name = name;
				lPadStackHole.Add(new_dbPadStackHole);
				return new_dbPadStackHole;
			}
		}

		public static dbPadStackHole CreateAny(ArrayList lPadStackHole, string name)
		{
			dbPadStackHole new_dbPadStackHole = new dbPadStackHole();
			new_dbPadStackHole.name = "";
			new_dbPadStackHole.name = name;
			lPadStackHole.Add(new_dbPadStackHole);
			return new_dbPadStackHole;
		}

		/// <summary>
		/// The replacement hole starts with every dimension at 0, so the removed hole's sizes are
		/// not kept.
		/// </summary>
		public static dbPadStackHole CreateNew(ArrayList lPadStackHole, string name)
		{
			dbPadStackHole new_dbPadStackHole = Find(name, lPadStackHole);
			if (new_dbPadStackHole != null)
				new_dbPadStackHole.Delete(lPadStackHole);
			new_dbPadStackHole = new dbPadStackHole();
			new_dbPadStackHole.name = "";
			new_dbPadStackHole.name = name;
			lPadStackHole.Add(new_dbPadStackHole);
			return new_dbPadStackHole;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadStackHole move_dbPadStackHole = (dbPadStackHole)from[i];
				if (this == move_dbPadStackHole)
				{
					from.Remove(move_dbPadStackHole);
					to.Add(move_dbPadStackHole);
					return;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadStackHole delete_dbPadStackHole = (dbPadStackHole)from[i];
				if (this == delete_dbPadStackHole)
				{
					from.Remove(delete_dbPadStackHole);
					return;
				}
			}
		}

		/// <summary>
		/// Returns the newest hole with the name, or null when none has it.
		/// </summary>
		public static dbPadStackHole Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadStackHole find_dbPadStackHole = (dbPadStackHole)from[i];
				if (find_dbPadStackHole.name == name)
					return find_dbPadStackHole;
			}
			return null;
		}
	}

	/// <summary>
	/// A large named record of parameters with two child lists, lView and lPadStackHole. Unlike the
	/// dbVariance classes, it has no seq field.
	/// </summary>
	public class dbPadStack
	{
		public string name;
		public string assignedName1;
		public string assignedName2;
		public int MGCPadType;
		public string Options;
		public string Use_Settings;
		public string Calculator;
		public string Hole_Calculator;
		public string Pad_Shape;
		public string Pad_Shape_Pin_1;
		public string Pad_Type;
		public string Auto_Trim_Under_Body;
		public int Ball_Size_Min;
		public int Ball_Size_Max;
		public int Lead_Size_Min;
		public int Lead_Size_Max;
		public int Range_Low;
		public int Range_High;
		public int T;
		public int W;
		public string Ball_Type;
		public int Fabrication_Tol;
		public int Placement_Tol;
		public int Land_Geometry_Snap;
		public int Adjustment;
		public int Variation;
		public int Solder_Mask_Excess;
		public int Paste_Mask_Excess;
		public int Corner_Radius;
		public int Chamfer;
		public int lr;
		public int ll;
		public int ur;
		public int ul;
		public int Angle;
		public int Toe_Max;
		public int Heel_Max;
		public int Side_Max;
		public int Toe_Nom;
		public int Heel_Nom;
		public int Side_Nom;
		public int Toe_Min;
		public int Heel_Min;
		public int Side_Min;
		public int Toe_User;
		public int Heel_User;
		public int Side_User;
		public int Courtyard_Excess_Max;
		public int Courtyard_Excess_Nom;
		public int Courtyard_Excess_Min;
		public int Courtyard_Excess_User;
		public int Dfa_Bound_Top_Excess;
		public int No_Probe_Top_Excess;
		public int Drill_Size;
		public int Drill_Size_Nom;
		public int Drill_Size_Max;
		public int Drill_Size_Min;
		public int Annular_Ring;
		public int Annular_Ring_Nom;
		public int Annular_Ring_Min;
		public int Annular_Ring_Max;
		public int Hole_Over_Lead_Min;
		public int Hole_Over_Lead_Nom;
		public int Hole_Over_Lead_Max;
		public int Alt_Drill_Size;
		public int Alt_Annular_Ring;
		public int Fab_Allowance_Min;
		public int Fab_Allowance_Nom;
		public int Fab_Allowance_Max;
		public int Thermal_ID_Hole_Min;
		public int Thermal_ID_Hole_Nom;
		public int Thermal_ID_Hole_Max;
		public int Thermal_OD_Hole_Min;
		public int Thermal_OD_Hole_Nom;
		public int Thermal_OD_Hole_Max;
		public int X_User;
		public int Y_User;
		public int X2_User;
		public int Y2_User;
		public int Mount_Size_X;
		public int Mount_Size_Y;
		public int DX_Center_Land;
		public int DX_Extend_Land;
		public int DY_Center_Land;
		public int DY_Extend_Land;
		public int User_Specified;
		public int T_Thermal;
		public int W_Thermal;
		public int rows;
		public int columns;
		public int Row_Offset;
		public int Column_Offset;
		public int Placement_Grid_X;
		public int Placement_Grid_Y;
		public int Paste_Mask_X_Size;
		public int Paste_Mask_Y_Size;
		public int Thermal_Solder_Excess;
		public string Via_Stack_Name;
		public int Via_Hole_Size;
		public int Via_Pad_Size_Top;
		public int Via_Pad_Size_Bottom;
		public int Via_Solder_Mask_Top;
		public int Via_Solder_Mask_Bottom;
		public int Via_Paste_Mask_Top;
		public int Via_Paste_Mask_Bottom;
		/// <summary>
		/// A per-instance list that starts empty and is left untouched by every create path.
		/// </summary>
		public System.Collections.ArrayList lView = new ArrayList();
		/// <summary>
		/// A per-instance list. dbPadStackHole's create methods can be given this list to keep
		/// holes by name under this stack.
		/// </summary>
		public System.Collections.ArrayList lPadStackHole = new ArrayList();

		public void Attach(ArrayList lPadStack)
		{
			lPadStack.Add(this);
		}

		/// <summary>
		/// Every string field, including both assigned names, starts empty, while every int field
		/// keeps its default of 0. A name match returns the existing record with none of these
		/// reset.
		/// </summary>
		public static dbPadStack Create(ArrayList lPadStack, string name)
		{
			dbPadStack new_dbPadStack = Find(name, lPadStack);
			if (new_dbPadStack != null)
				return new_dbPadStack;
			else
			{
				new_dbPadStack = new dbPadStack();
				new_dbPadStack.name = "";
				new_dbPadStack.assignedName1 = "";
				new_dbPadStack.assignedName2 = "";
				new_dbPadStack.Options = "";
				new_dbPadStack.Use_Settings = "";
				new_dbPadStack.Calculator = "";
				new_dbPadStack.Hole_Calculator = "";
				new_dbPadStack.Pad_Shape = "";
				new_dbPadStack.Pad_Shape_Pin_1 = "";
				new_dbPadStack.Pad_Type = "";
				new_dbPadStack.Auto_Trim_Under_Body = "";
				new_dbPadStack.Ball_Type = "";
				new_dbPadStack.Via_Stack_Name = "";
				new_dbPadStack.name = name;
				lPadStack.Add(new_dbPadStack);
				return new_dbPadStack;
			}
		}

		/// <summary>
		/// Builds a full default record even when a stack of the same name exists, so both stay in
		/// the list.
		/// </summary>
		public static dbPadStack CreateAny(ArrayList lPadStack, string name)
		{
			dbPadStack new_dbPadStack = new dbPadStack();
			new_dbPadStack.name = "";
			new_dbPadStack.assignedName1 = "";
			new_dbPadStack.assignedName2 = "";
			new_dbPadStack.Options = "";
			new_dbPadStack.Use_Settings = "";
			new_dbPadStack.Calculator = "";
			new_dbPadStack.Hole_Calculator = "";
			new_dbPadStack.Pad_Shape = "";
			new_dbPadStack.Pad_Shape_Pin_1 = "";
			new_dbPadStack.Pad_Type = "";
			new_dbPadStack.Auto_Trim_Under_Body = "";
			new_dbPadStack.Ball_Type = "";
			new_dbPadStack.Via_Stack_Name = "";
			new_dbPadStack.name = name;
			lPadStack.Add(new_dbPadStack);
			return new_dbPadStack;
		}

		/// <summary>
		/// The replacement starts with no holes, no views and all parameters at their defaults; the
		/// old record's values are not copied.
		/// </summary>
		public static dbPadStack CreateNew(ArrayList lPadStack, string name)
		{
			dbPadStack new_dbPadStack = Find(name, lPadStack);
			if (new_dbPadStack != null)
				new_dbPadStack.Delete(lPadStack);
			new_dbPadStack = new dbPadStack();
			new_dbPadStack.name = "";
			new_dbPadStack.assignedName1 = "";
			new_dbPadStack.assignedName2 = "";
			new_dbPadStack.Options = "";
			new_dbPadStack.Use_Settings = "";
			new_dbPadStack.Calculator = "";
			new_dbPadStack.Hole_Calculator = "";
			new_dbPadStack.Pad_Shape = "";
			new_dbPadStack.Pad_Shape_Pin_1 = "";
			new_dbPadStack.Pad_Type = "";
			new_dbPadStack.Auto_Trim_Under_Body = "";
			new_dbPadStack.Ball_Type = "";
			new_dbPadStack.Via_Stack_Name = "";
			new_dbPadStack.name = name;
			lPadStack.Add(new_dbPadStack);
			return new_dbPadStack;
		}

		/// <summary>
		/// The record's hole and view lists move with it, because they belong to the same object.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadStack move_dbPadStack = (dbPadStack)from[i];
				if (this == move_dbPadStack)
				{
					from.Remove(move_dbPadStack);
					to.Add(move_dbPadStack);
					return;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadStack delete_dbPadStack = (dbPadStack)from[i];
				if (this == delete_dbPadStack)
				{
					from.Remove(delete_dbPadStack);
					return;
				}
			}
		}

		/// <summary>
		/// The newest stack with the name wins; null means none exists, and Create would then add
		/// one.
		/// </summary>
		public static dbPadStack Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbPadStack find_dbPadStack = (dbPadStack)from[i];
				if (find_dbPadStack.name == name)
					return find_dbPadStack;
			}
			return null;
		}
	}

	/// <summary>
	/// A named record of string and int settings with the same create, move, delete and find
	/// operations. It has no child lists and no seq field.
	/// </summary>
	public class dbSetting
	{
		public string name;
		public string Assembly_Ref_Des;
		public string Silkscreen_Ref_Des;
		public string Silkscreen_Device;
		public string Do_Not_Export_Silkscreen;
		public int Silk_Line_Width;
		public int Silk_Text_Height_Min;
		public int Silk_Text_Height_Max;
		public int Silk_Text_Ratio;
		public int Ass_Line_Width;
		public int Ass_Text_Height_Min;
		public int Ass_Text_Height_Max;
		public int Ass_Text_Ratio;
		public int Court_Line_Width;
		public int Comp_Line_Width;
		public string Fid_Shape;
		public int Fid_Land_Size;
		public int Fid_Mask_Size;
		public int Fid_KeepOut_Size;
		public int Land_Land_Space;
		public int Land_Tab_Space;
		public int Silk_Pad_Space;
		public int Thermal_Solder_Excess;
		public int Thermal_Paste_Reduce;
		public string Ref_Des_Place_Assby;
		public string Ref_Des_Place_Silk;
		public string Courtyard_Is_Comp_Body;
		public string Allegro_Silk_Text_Block;
		public string Allegro_Assby_Text_Block;
		public string UseBaseUnitsInNaming;
		public string DesignParamsFile;
		public string UserPadMaskLayers;
		public string PinTextBlock;

		public void Attach(ArrayList lSetting)
		{
			lSetting.Add(this);
		}

		/// <summary>
		/// Each string field starts empty and each int field starts at 0. A name match is returned
		/// as it is, with no value reset.
		/// </summary>
		public static dbSetting Create(ArrayList lSetting, string name)
		{
			dbSetting new_dbSetting = Find(name, lSetting);
			if (new_dbSetting != null)
				return new_dbSetting;
			else
			{
				new_dbSetting = new dbSetting();
				new_dbSetting.name = "";
				new_dbSetting.Assembly_Ref_Des = "";
				new_dbSetting.Silkscreen_Ref_Des = "";
				new_dbSetting.Silkscreen_Device = "";
				new_dbSetting.Do_Not_Export_Silkscreen = "";
				new_dbSetting.Fid_Shape = "";
				new_dbSetting.Ref_Des_Place_Assby = "";
				new_dbSetting.Ref_Des_Place_Silk = "";
				new_dbSetting.Courtyard_Is_Comp_Body = "";
				new_dbSetting.Allegro_Silk_Text_Block = "";
				new_dbSetting.Allegro_Assby_Text_Block = "";
				new_dbSetting.UseBaseUnitsInNaming = "";
				new_dbSetting.DesignParamsFile = "";
				new_dbSetting.UserPadMaskLayers = "";
				new_dbSetting.PinTextBlock = "";
				new_dbSetting.name = name;
				lSetting.Add(new_dbSetting);
				return new_dbSetting;
			}
		}

		/// <summary>
		/// Appends a default record whatever names already exist, so later lookups by that name
		/// reach this newest one first.
		/// </summary>
		public static dbSetting CreateAny(ArrayList lSetting, string name)
		{
			dbSetting new_dbSetting = new dbSetting();
			new_dbSetting.name = "";
			new_dbSetting.Assembly_Ref_Des = "";
			new_dbSetting.Silkscreen_Ref_Des = "";
			new_dbSetting.Silkscreen_Device = "";
			new_dbSetting.Do_Not_Export_Silkscreen = "";
			new_dbSetting.Fid_Shape = "";
			new_dbSetting.Ref_Des_Place_Assby = "";
			new_dbSetting.Ref_Des_Place_Silk = "";
			new_dbSetting.Courtyard_Is_Comp_Body = "";
			new_dbSetting.Allegro_Silk_Text_Block = "";
			new_dbSetting.Allegro_Assby_Text_Block = "";
			new_dbSetting.UseBaseUnitsInNaming = "";
			new_dbSetting.DesignParamsFile = "";
			new_dbSetting.UserPadMaskLayers = "";
			new_dbSetting.PinTextBlock = "";
			new_dbSetting.name = name;
			lSetting.Add(new_dbSetting);
			return new_dbSetting;
		}

		/// <summary>
		/// Resets every setting for the name by swapping in a default record. The old one is
		/// removed from this list only.
		/// </summary>
		public static dbSetting CreateNew(ArrayList lSetting, string name)
		{
			dbSetting new_dbSetting = Find(name, lSetting);
			if (new_dbSetting != null)
				new_dbSetting.Delete(lSetting);
			new_dbSetting = new dbSetting();
			new_dbSetting.name = "";
			new_dbSetting.Assembly_Ref_Des = "";
			new_dbSetting.Silkscreen_Ref_Des = "";
			new_dbSetting.Silkscreen_Device = "";
			new_dbSetting.Do_Not_Export_Silkscreen = "";
			new_dbSetting.Fid_Shape = "";
			new_dbSetting.Ref_Des_Place_Assby = "";
			new_dbSetting.Ref_Des_Place_Silk = "";
			new_dbSetting.Courtyard_Is_Comp_Body = "";
			new_dbSetting.Allegro_Silk_Text_Block = "";
			new_dbSetting.Allegro_Assby_Text_Block = "";
			new_dbSetting.UseBaseUnitsInNaming = "";
			new_dbSetting.DesignParamsFile = "";
			new_dbSetting.UserPadMaskLayers = "";
			new_dbSetting.PinTextBlock = "";
			new_dbSetting.name = name;
			lSetting.Add(new_dbSetting);
			return new_dbSetting;
		}

		/// <summary>
		/// Moves by reference, so another settings record with the same name stays behind.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbSetting move_dbSetting = (dbSetting)from[i];
				if (this == move_dbSetting)
				{
					from.Remove(move_dbSetting);
					to.Add(move_dbSetting);
					return;
				}
			}
		}

		/// <summary>
		/// A missing record is ignored, and the list keeps its order for the entries that remain.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbSetting delete_dbSetting = (dbSetting)from[i];
				if (this == delete_dbSetting)
				{
					from.Remove(delete_dbSetting);
					return;
				}
			}
		}

		/// <summary>
		/// Returns null when no setting has the name. A caller that needs a record to exist can use
		/// Create, which adds one.
		/// </summary>
		public static dbSetting Find(string name, ArrayList from)
		{
			for (int i = from.Count - 1; i >= 0; i--)
			{
				dbSetting find_dbSetting = (dbSetting)from[i];
				if (find_dbSetting.name == name)
					return find_dbSetting;
			}
			return null;
		}
	}
}
