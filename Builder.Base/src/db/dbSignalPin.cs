/*
 * A named signal pin record with pin number, gate swap and pin swap strings and a direction code,
 * kept in ArrayLists the caller passes in. Create returns an existing pin of the same name, and
 * CreateAny adds one regardless. CreateNew drops the latest pin of that name before adding a fresh
 * one.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbSignalPin
	{
		public String name;
		public String pinNumber;
		public String gateSwap;
		public String pinSwap;
		public int direction;

		public void Attach(ArrayList lSignalPin)
		{
			lSignalPin.Add(this);
		}

		/// <summary>
		/// For example, after Create(list, "CLK"), a call to CreateNew(list, "CLK") removes that
		/// pin and appends a new one with empty swap strings, leaving one entry.
		/// </summary>
		public static dbSignalPin Create(ArrayList lSignalPin, String name)
		{
			dbSignalPin dbsignalpin = Find(name, lSignalPin);
			if (dbsignalpin != null)
				return dbsignalpin;

			dbsignalpin = new dbSignalPin();
			
			dbsignalpin.name = "";
			dbsignalpin.pinNumber = "";
			dbsignalpin.gateSwap = "";
			dbsignalpin.pinSwap = "";
			dbsignalpin.name = name;
			lSignalPin.Add(dbsignalpin);
			return dbsignalpin;
		}

		public static dbSignalPin CreateAny(ArrayList lSignalPin, String name)
		{
			dbSignalPin dbsignalpin = new dbSignalPin();
			
			dbsignalpin.name = "";
			dbsignalpin.pinNumber = "";
			dbsignalpin.gateSwap = "";
			dbsignalpin.pinSwap = "";
			dbsignalpin.name = name;
			lSignalPin.Add(dbsignalpin);
			return dbsignalpin;
		}

		/// <summary>
		/// If CreateAny had added two pins with one name, only the later one is removed here. Find
		/// then returns the new pin, since it sits last.
		/// </summary>
		public static dbSignalPin CreateNew(ArrayList lSignalPin, String name)
		{
			dbSignalPin dbsignalpin = Find(name, lSignalPin);
			if (dbsignalpin != null)
				dbsignalpin.Delete(lSignalPin);

			dbsignalpin = new dbSignalPin();
			
			dbsignalpin.name = "";
			dbsignalpin.pinNumber = "";
			dbsignalpin.gateSwap = "";
			dbsignalpin.pinSwap = "";
			dbsignalpin.name = name;
			lSignalPin.Add(dbsignalpin);
			return dbsignalpin;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbSignalPin dbsignalpin = (dbSignalPin)from[i];
				if (this == dbsignalpin)
				{
					from.Remove(dbsignalpin);
					to.Add(dbsignalpin);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbSignalPin dbsignalpin = (dbSignalPin)from[i];
				if (this == dbsignalpin)
				{
					from.Remove(dbsignalpin);
					break;
				}
			}
		}

		/// <summary>
		/// Uses case-sensitive ordinal comparison and returns null if no pin has the name.
		/// </summary>
		public static dbSignalPin Find(String name, ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbSignalPin dbsignalpin = (dbSignalPin)from[i];
				if (dbsignalpin.name == name)
				{
					return dbsignalpin;
				}
			}
			return null;
		}
	}
}
