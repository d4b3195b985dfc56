/*
 * A named key record with pin name, number and group, a counter, direction and function codes, and
 * lists for values, places and nested keys. It follows the named-record rules: Create reuses an
 * entry with the same name, CreateAny always appends, and CreateNew replaces the latest match.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbKey
	{
		public String name;
		public String pinName;
		public String pinNumber;
		public String pinGroup;
		public int counter;
		public int direction;
		public int function;
		public ArrayList lValue = new ArrayList();
		public ArrayList lPlace = new ArrayList();
		public ArrayList lKey = new ArrayList();

		public void Attach(ArrayList lKey)
		{
			lKey.Add(this);
		}

		/// <summary>
		/// For example, calling Create(list, "A") twice leaves one entry and returns the same
		/// object both times. The int fields stay at their default 0.
		/// </summary>
		public static dbKey Create(ArrayList lKey, String name)
		{
			dbKey dbkey = Find(name, lKey);
			if (dbkey != null)
				return dbkey;

			dbkey = new dbKey();
			
			dbkey.name = "";
			dbkey.pinName = "";
			dbkey.pinNumber = "";
			dbkey.pinGroup = "";
			dbkey.name = name;
			lKey.Add(dbkey);
			return dbkey;
		}

		public static dbKey CreateAny(ArrayList lKey, String name)
		{
			dbKey dbkey = new dbKey();
			
			dbkey.name = "";
			dbkey.pinName = "";
			dbkey.pinNumber = "";
			dbkey.pinGroup = "";
			dbkey.name = name;
			lKey.Add(dbkey);
			return dbkey;
		}

		public static dbKey CreateNew(ArrayList lKey, String name)
		{
			dbKey dbkey = Find(name, lKey);
			if (dbkey != null)
				dbkey.Delete(lKey);

			dbkey = new dbKey();
			
			dbkey.name = "";
			dbkey.pinName = "";
			dbkey.pinNumber = "";
			dbkey.pinGroup = "";
			dbkey.name = name;
			lKey.Add(dbkey);
			return dbkey;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbKey dbkey = (dbKey)from[i];
				if (this == dbkey)
				{
					from.Remove(dbkey);
					to.Add(dbkey);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbKey dbkey = (dbKey)from[i];
				if (this == dbkey)
				{
					from.Remove(dbkey);
					break;
				}
			}
		}

		/// <summary>
		/// Scans from the end and returns the first match, which is the most recently added key of
		/// that name, or null.
		/// </summary>
		public static dbKey Find(String name, ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbKey dbkey = (dbKey)from[i];
				if (dbkey.name == name)
				{
					return dbkey;
				}
			}
			return null;
		}
	}
}
