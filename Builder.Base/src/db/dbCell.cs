/*
 * A cell record with geometry, drawing attributes and pin data, kept in ArrayLists the caller
 * passes in. Create builds one with zeroed numbers and empty strings and appends it. Move and
 * Delete find this exact object in a list by reference. Cells have no name lookup, so duplicates
 * are never detected.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbCell
	{
		public Pair bBox = new Pair();
		public Point origin = new Point();
		public int color;
		public int fill;
		public int mask;
		public int pinType;
		public String padName;
		public String pinNumber;
		public String function;
		public String diffPair;
		public String diffPairSocket;
		public Object pPin;
		public Object pCell;

		public void Attach(ArrayList lCell)
		{
			lCell.Add(this);
		}

		/// <summary>
		/// Strings are set to "" so they start non-null, while pPin and pCell stay null.
		/// </summary>
		public static dbCell Create(ArrayList lCell)
		{
			dbCell dbcell = new dbCell();
			
			dbcell.bBox.xy1.x = 0;
			dbcell.bBox.xy1.y = 0;
			dbcell.bBox.xy2.x = 0;
			dbcell.bBox.xy2.y = 0;
			dbcell.origin.x = 0;
			dbcell.origin.y = 0;
			dbcell.color = 0;
			dbcell.fill = 0;
			dbcell.mask = 0;
			dbcell.pinType = 0;
			dbcell.padName = "";
			dbcell.pinNumber = "";
			dbcell.function = "";
			dbcell.diffPair = "";
			dbcell.diffPairSocket = "";
			lCell.Add(dbcell);
			return dbcell;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			// Scans from the end and stops at the first reference match, so at most one entry
			// moves. If the object is absent, both lists stay unchanged. The cast throws if the
			// list holds another type.
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbCell dbcell = (dbCell)from[i];
				if (this == dbcell)
				{
					from.Remove(dbcell);
					to.Add(dbcell);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbCell dbcell = (dbCell)from[i];
				if (this == dbcell)
				{
					from.Remove(dbcell);
					break;
				}
			}
		}
	}
}
