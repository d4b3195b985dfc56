/*
 * A named record holding an attribute list, kept in ArrayLists the caller passes in. It has
 * get-or-create, always-append and replace factories, plus move, delete and lookup by name.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
    public class dbNCPins
	{
		public String name;
		public ArrayList lAttribute = new ArrayList();

		public void Attach(ArrayList lNCPins)
		{
			lNCPins.Add(this);
		}

		/// <summary>
		/// Returns an existing entry when one has this name, so its attributes are kept rather than
		/// cleared.
		/// </summary>
		public static dbNCPins Create(ArrayList lNCPins, String name)
		{
			dbNCPins dbncpins = Find(name, lNCPins);
			if (dbncpins != null)
				return dbncpins;

			dbncpins = new dbNCPins();
			
			dbncpins.name = "";
			dbncpins.name = name;
			lNCPins.Add(dbncpins);
			return dbncpins;
		}

		public static dbNCPins CreateAny(ArrayList lNCPins, String name)
		{
			dbNCPins dbncpins = new dbNCPins();
			
			dbncpins.name = "";
			dbncpins.name = name;
			lNCPins.Add(dbncpins);
			return dbncpins;
		}


		/// <summary>
		/// Removes only the entry Find returns, then appends a new one with an empty attribute
		/// list. The removed object's attributes go with it.
		/// </summary>
		public static dbNCPins CreateNew(ArrayList lNCPins, String name)
		{
			dbNCPins dbncpins = Find(name, lNCPins);
			if (dbncpins != null)
				dbncpins.Delete(lNCPins);

			dbncpins = new dbNCPins();
			
			dbncpins.name = "";
			dbncpins.name = name;
			lNCPins.Add(dbncpins);
			return dbncpins;
		}

		/// <summary>
		/// Matching is by reference, not by name, so a different object with the same name is not
		/// moved.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbNCPins dbncpins = (dbNCPins)from[i];
				if (this == dbncpins)
				{
					from.Remove(dbncpins);
					to.Add(dbncpins);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbNCPins dbncpins = (dbNCPins)from[i];
				if (this == dbncpins)
				{
					from.Remove(dbncpins);
					break;
				}
			}
		}

		public static dbNCPins Find(String name, ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbNCPins dbncpins = (dbNCPins)from[i];
				if (dbncpins.name == name)
				{
					return dbncpins;
				}
			}
			return null;
		}
	}
}
