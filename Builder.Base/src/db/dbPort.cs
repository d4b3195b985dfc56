/*
 * A port record with a bounding box, origin, hot spot and label position, orientation and access
 * codes, and library, part and view names, plus an optional view reference. Ports have no name
 * lookup. Create always appends a zeroed record, and Move and Delete find this exact object by
 * reference.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbPort
	{
		public Pair bBox = new Pair();
		public int mask;
		public String portName;
		public String aliasName;
		public String instName;
		public int partType;
		public Point origin = new Point();
		public Point hotSpot = new Point();
		public Point labelOrigin = new Point();
		public int labelJustify;
		public int rotation;
		public int direction;
		public int access;
		public String libName;
		public String partName;
		public String viewName;
		public Object pView;

		public void Attach(ArrayList lPort)
		{
			lPort.Add(this);
		}

		/// <summary>
		/// The points are already allocated by field initializers, so Create only sets their
		/// coordinates. Strings become "", and pView stays null.
		/// </summary>
		public static dbPort Create(ArrayList lPort)
		{
			dbPort dbport = new dbPort();
			
			dbport.bBox.xy1.x = 0;
			dbport.bBox.xy1.y = 0;
			dbport.bBox.xy2.x = 0;
			dbport.bBox.xy2.y = 0;
			dbport.mask = 0;
			dbport.portName = "";
			dbport.aliasName = "";
			dbport.instName = "";
			dbport.partType = 0;
			dbport.origin.x = 0;
			dbport.origin.y = 0;
			dbport.hotSpot.x = 0;
			dbport.hotSpot.y = 0;
			dbport.labelOrigin.x = 0;
			dbport.labelOrigin.y = 0;
			dbport.labelJustify = 0;
			dbport.rotation = 0;
			dbport.direction = 0;
			dbport.access = 0;
			dbport.libName = "";
			dbport.partName = "";
			dbport.viewName = "";
			lPort.Add(dbport);
			return dbport;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbPort dbport = (dbPort)from[i];
				if (this == dbport)
				{
					from.Remove(dbport);
					to.Add(dbport);
					break;
				}
			}
		}

		/// <summary>
		/// Removes at most one entry. The cast throws if the list holds anything other than dbPort.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbPort dbport = (dbPort)from[i];
				if (this == dbport)
				{
					from.Remove(dbport);
					break;
				}
			}
		}
	}
}
