/*
 * A placed instance record with names, placement, geometry and child lists, stored in ArrayLists
 * the caller passes in. The three factories differ in how they treat an existing entry with the
 * same name. Create returns that entry, CreateAny adds a duplicate anyway, and CreateNew removes
 * it and appends a fresh one. Find, Move and Delete scan from the end, so the most recently added
 * match wins.
 */
using System;
using System.Collections;


namespace Builder.Base.db
{
    public class dbInst
	{
		public String name;
		public String aliasName;
		public String refDesignator;
		public String gate;
		public String designator;
		public String libName;
		public String partName;
		public String viewName;
		public int rotation;
		public int mirror;
		public int mask;
		public int status;
		public int array;
		public int msb;
		public int lsb;
		public int bitNumber;
		public Pair bBox = new Pair();
		public Point origin = new Point();
		public Point offset = new Point();
		public Object pView;
		public Object pInst;
		/// <summary>
		/// The child lists are created with the object, so they are never null, and each factory
		/// leaves them empty.
		/// </summary>
		public ArrayList lProperty = new ArrayList();
		public ArrayList lLabel = new ArrayList();
		public ArrayList lRectangle = new ArrayList();
		public ArrayList lPolygon = new ArrayList();
		public ArrayList lPath = new ArrayList();
		public ArrayList lArc = new ArrayList();
		public ArrayList lAttribute = new ArrayList();
		public ArrayList lPin = new ArrayList();
		public ArrayList lView = new ArrayList();
		public ArrayList lInst = new ArrayList();

		public void Attach(ArrayList lInst)
		{
			lInst.Add(this);
		}

		/// <summary>
		/// Works as get-or-create by name. A second call with the same name returns the first
		/// object unchanged rather than resetting it. Integer fields such as rotation and status
		/// keep their default 0.
		/// </summary>
		public static dbInst Create(ArrayList lInst ,String name)
		{
			dbInst dbinst = Find(name, lInst);
			if (dbinst != null)
				return dbinst;

			dbinst = new dbInst();
			
			dbinst.name = "";
			dbinst.aliasName = "";
			dbinst.refDesignator = "";
			dbinst.gate = "";
			dbinst.designator = "";
			dbinst.libName = "";
			dbinst.partName = "";
			dbinst.viewName = "";
			dbinst.bBox.xy1.x = 0;
			dbinst.bBox.xy1.y = 0;
			dbinst.bBox.xy2.x = 0;
			dbinst.bBox.xy2.y = 0;
			dbinst.origin.x = 0;
			dbinst.origin.y = 0;
			dbinst.offset.x = 0;
			dbinst.offset.y = 0;
			dbinst.pView = null;
			dbinst.pInst = null;
			dbinst.name = name;
			lInst.Add(dbinst);
			return dbinst;
		}

		/// <summary>
		/// Skips the lookup, so the list can hold several instances with one name. Find then
		/// returns the last of them.
		/// </summary>
		public static dbInst CreateAny(ArrayList lInst ,String name)
		{
			dbInst dbinst = new dbInst();
			
			dbinst.name = "";
			dbinst.aliasName = "";
			dbinst.refDesignator = "";
			dbinst.gate = "";
			dbinst.designator = "";
			dbinst.libName = "";
			dbinst.partName = "";
			dbinst.viewName = "";
			dbinst.bBox.xy1.x = 0;
			dbinst.bBox.xy1.y = 0;
			dbinst.bBox.xy2.x = 0;
			dbinst.bBox.xy2.y = 0;
			dbinst.origin.x = 0;
			dbinst.origin.y = 0;
			dbinst.offset.x = 0;
			dbinst.offset.y = 0;
			dbinst.name = name;
			lInst.Add(dbinst);
			return dbinst;
		} 

		/// <summary>
		/// Only the match Find returns (the latest) is removed, so older duplicates made by
		/// CreateAny remain. References held elsewhere to the removed object still work but are no
		/// longer in the list.
		/// </summary>
		public static dbInst CreateNew(ArrayList lInst ,String name)
		{
			dbInst dbinst = Find(name, lInst);
			if (dbinst != null)
				dbinst.Delete(lInst);

			dbinst = new dbInst();
			
			dbinst.name = "";
			dbinst.aliasName = "";
			dbinst.refDesignator = "";
			dbinst.gate = "";
			dbinst.designator = "";
			dbinst.libName = "";
			dbinst.partName = "";
			dbinst.viewName = "";
			dbinst.bBox.xy1.x = 0;
			dbinst.bBox.xy1.y = 0;
			dbinst.bBox.xy2.x = 0;
			dbinst.bBox.xy2.y = 0;
			dbinst.origin.x = 0;
			dbinst.origin.y = 0;
			dbinst.offset.x = 0;
			dbinst.offset.y = 0;
			dbinst.name = name;
			lInst.Add(dbinst);
			return dbinst;
		}

		/// <summary>
		/// Moves this exact object, matched by reference, and at most one entry moves. Nothing
		/// happens if the object is absent.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbInst dbinst = (dbInst)from[i];
				if (this == dbinst)
				{
					from.Remove(dbinst);
					to.Add(dbinst);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbInst dbinst = (dbInst)from[i];
				if (this == dbinst)
				{
					from.Remove(dbinst);
					break;
				}
			}
		}

		/// <summary>
		/// Names are compared with ordinal ==, so matching is case-sensitive and a null name
		/// matches only a null name. Returns null when nothing matches, including on an empty list.
		/// </summary>
		public static dbInst Find(String name, ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbInst dbinst = (dbInst)from[i];
				if (dbinst.name == name)
				{
					return dbinst;
				}
			}
			return null;
		}
	}
}
