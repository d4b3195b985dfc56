/*
 * A named group record holding a unique-value list and an attribute list, kept in ArrayLists the
 * caller passes in. Its factories, lookup and list helpers follow the named-record pattern of
 * get-or-create, always-append and replace-by-name. All scans start from the end of the list.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
    public class dbSignalPins
	{
		public String name;
        public ArrayList lUniqueValue = new ArrayList();
		public ArrayList lAttribute = new ArrayList();

		public void Attach(ArrayList lSignalPins)
		{
			lSignalPins.Add(this);
		}

        /// <summary>
        /// Returns the existing group with its lists intact, so repeated calls with one name share
        /// the same lUniqueValue and lAttribute.
        /// </summary>
        public static dbSignalPins Create(ArrayList lSignalPins, String name)
		{
			dbSignalPins dbsignalpins = Find(name, lSignalPins);
			if (dbsignalpins != null)
				return dbsignalpins;

			dbsignalpins = new dbSignalPins();
			
			dbsignalpins.name = "";
			dbsignalpins.name = name;
			lSignalPins.Add(dbsignalpins);
			return dbsignalpins;
		}

        public static dbSignalPins CreateAny(ArrayList lSignalPins, String name)
		{
			dbSignalPins dbsignalpins = new dbSignalPins();
			
			dbsignalpins.name = "";
			dbsignalpins.name = name;
			lSignalPins.Add(dbsignalpins);
			return dbsignalpins;
		}

        /// <summary>
        /// The replaced group and its lists leave the container list, and a fresh group with empty
        /// lists takes the last position.
        /// </summary>
        public static dbSignalPins CreateNew(ArrayList lSignalPins, String name)
		{
			dbSignalPins dbsignalpins = Find(name, lSignalPins);
			if (dbsignalpins != null)
				dbsignalpins.Delete(lSignalPins);

			dbsignalpins = new dbSignalPins();
			
			dbsignalpins.name = "";
			dbsignalpins.name = name;
			lSignalPins.Add(dbsignalpins);
			return dbsignalpins;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
                dbSignalPins dbsignalpins = (dbSignalPins)from[i];
				if (this == dbsignalpins)
				{
					from.Remove(dbsignalpins);
					to.Add(dbsignalpins);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
                dbSignalPins dbsignalpins = (dbSignalPins)from[i];
				if (this == dbsignalpins)
				{
					from.Remove(dbsignalpins);
					break;
				}
			}
		}

        /// <summary>
        /// Returns the most recently added group with the name, or null.
        /// </summary>
        public static dbSignalPins Find(String name, ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
                dbSignalPins dbsignalpins = (dbSignalPins)from[i];
				if (dbsignalpins.name == name)
				{
                    return dbsignalpins;
				}
			}
			return null;
		}
	}
}
