/*
 * A name record holding alias, pin name, number, group and prefix strings, integer type, direction
 * and function codes, msb, lsb and bitNumber, and a nested name list. Instances live in ArrayLists
 * the caller passes in. They are created, found, moved and deleted under the same rules as the
 * other named records.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbName
	{
		public String name;
		public String aliasName;
		public String pinName;
		public String pinNumber;
		public String pinGroup;
		public String prefix;
		public int pinType;
		public int direction;
		public int function;
		public int msb;
		public int lsb;
		public int bitNumber;
		public ArrayList lName = new ArrayList();

		public void Attach(ArrayList lName)
		{
			lName.Add(this);
		}

		/// <summary>
		/// Reuses an entry with the same name. In a new entry the integer fields, msb and lsb
		/// included, start at 0.
		/// </summary>
		public static dbName Create(ArrayList lName, String name)
		{
			dbName dbname = Find(name, lName);
			if (dbname != null)
				return dbname;

			dbname = new dbName();
			
			dbname.name = "";
			dbname.aliasName = "";
			dbname.pinName = "";
			dbname.pinNumber = "";
			dbname.pinGroup = "";
			dbname.prefix = "";
			dbname.name = name;
			lName.Add(dbname);
			return dbname;
		}

		/// <summary>
		/// Appends even when the name already exists. A later Find returns this newest entry and
		/// hides the older ones.
		/// </summary>
		public static dbName CreateAny(ArrayList lName, String name)
		{
			dbName dbname = new dbName();
			dbname.name = "";
			dbname.aliasName = "";
			dbname.pinName = "";
			dbname.pinNumber = "";
			dbname.pinGroup = "";
			dbname.prefix = "";
			dbname.name = name;
			lName.Add(dbname);
			return dbname;
		}

		public static dbName CreateNew(ArrayList lName, String name)
		{
			dbName dbname = Find(name, lName);
			if (dbname != null)
				dbname.Delete(lName);

			dbname = new dbName();
			
			dbname.name = "";
			dbname.aliasName = "";
			dbname.pinName = "";
			dbname.pinNumber = "";
			dbname.pinGroup = "";
			dbname.prefix = "";
			dbname.name = name;
			lName.Add(dbname);
			return dbname;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbName dbname = (dbName)from[i];
				if (this == dbname)
				{
					from.Remove(dbname);
					to.Add(dbname);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbName dbname = (dbName)from[i];
				if (this == dbname)
				{
					from.Remove(dbname);
					break;
				}
			}
		}

		/// <summary>
		/// Iterates from Count - 1 down to 0, so an empty list returns null at once. Every element
		/// must be a dbName, or the cast throws.
		/// </summary>
		public static dbName Find(String name, ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbName dbname = (dbName)from[i];
				if (dbname.name == name)
				{
					return dbname;
				}
			}
			return null;
		}
	}
}
