/*
 * Pairs a name with a mapped name in ArrayLists the caller passes in. Create appends a fresh pair
 * with both strings empty for the caller to fill. Move and Delete find this exact object by
 * reference.
 */
using System;
using System.Collections;

namespace Builder.Base.db
{
	public class dbPartNameMapping
	{
		public String name;
		public String mapName;

		public void Attach(ArrayList lPartNameMapping)
		{
			lPartNameMapping.Add(this);
		}

		public static dbPartNameMapping Create(ArrayList lPartNameMapping)
		{
			dbPartNameMapping dbpartnamemapping = new dbPartNameMapping();
			
			dbpartnamemapping.name = "";
			dbpartnamemapping.mapName = "";
			lPartNameMapping.Add(dbpartnamemapping);
			return dbpartnamemapping;
		}

		/// <summary>
		/// Scanning stops at the first reference match from the end, so only one entry moves even
		/// if the object was attached twice.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbPartNameMapping dbpartnamemapping = (dbPartNameMapping)from[i];
				if (this == dbpartnamemapping)
				{
					from.Remove(dbpartnamemapping);
					to.Add(dbpartnamemapping);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbPartNameMapping dbpartnamemapping = (dbPartNameMapping)from[i];
				if (this == dbpartnamemapping)
				{
					from.Remove(dbpartnamemapping);
					break;
				}
			}
		}

	}
}
