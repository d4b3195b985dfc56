/*
 * Pairs a pin name with a mapped name in ArrayLists the caller passes in. It has the same shape as
 * the part name mapping record and no lookup by name, so duplicate names are allowed.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
    public class dbPinNameMapping
	{
		public String name;
		public String mapName;

		public void Attach(ArrayList lPinNameMapping)
		{
			lPinNameMapping.Add(this);
		}

		public static dbPinNameMapping Create(ArrayList lPinNameMapping)
		{
			dbPinNameMapping dbpinnamemapping = new dbPinNameMapping();
			
			dbpinnamemapping.name = "";
			dbpinnamemapping.mapName = "";
			lPinNameMapping.Add(dbpinnamemapping);
			return dbpinnamemapping;
		}

		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbPinNameMapping dbpinnamemapping = (dbPinNameMapping)from[i];
				if (this == dbpinnamemapping)
				{
					from.Remove(dbpinnamemapping);
					to.Add(dbpinnamemapping);
					break;
				}
			}
		}

		/// <summary>
		/// Does nothing when the object is not in the list, and otherwise removes one occurrence.
		/// </summary>
		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbPinNameMapping dbpinnamemapping = (dbPinNameMapping)from[i];
				if (this == dbpinnamemapping)
				{
					from.Remove(dbpinnamemapping);
					break;
				}
			}
		}

	}

}
