/*
 * A wire segment record with integer mask, width, color, type and length, and lists for points,
 * properties, labels, attributes, connect dots and nodes. Segments have no name, so Create always
 * appends one. Move and Delete act on this exact object by reference.
 */
using System.Collections;

namespace Builder.Base.db
{
    public class dbWireSegment
	{
		public int mask;
		public int width;
		public int color;
		public int wireType;
		public int length;
		public ArrayList lPoints = new ArrayList();
		public ArrayList lProperty = new ArrayList();
		public ArrayList lLabel = new ArrayList();
		public ArrayList lAttribute = new ArrayList();
		public ArrayList lConnectDot = new ArrayList();
		public ArrayList lNode = new ArrayList();

		public void Attach(ArrayList lWireSegment)
		{
			lWireSegment.Add(this);
		}

		/// <summary>
		/// The lists come from field initializers and start empty, so Create only zeroes the
		/// integers.
		/// </summary>
		public static dbWireSegment Create(ArrayList lWireSegment)
		{
			dbWireSegment dbwiresegment = new dbWireSegment();
			
			dbwiresegment.mask = 0;
			dbwiresegment.width = 0;
			dbwiresegment.color = 0;
			dbwiresegment.wireType = 0;
			dbwiresegment.length = 0;
			lWireSegment.Add(dbwiresegment);
			return dbwiresegment;
		}

		/// <summary>
		/// Moves at most one entry, and nothing changes if the segment is not in from.
		/// </summary>
		public void Move(ArrayList from, ArrayList to)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbWireSegment dbwiresegment = (dbWireSegment)from[i];
				if (this == dbwiresegment)
				{
					from.Remove(dbwiresegment);
					to.Add(dbwiresegment);
					break;
				}
			}
		}

		public void Delete(ArrayList from)
		{
			for (int i = (from.Count - 1); i >= 0; --i)
			{
				dbWireSegment dbwiresegment = (dbWireSegment)from[i];
				if (this == dbwiresegment)
				{
					from.Remove(dbwiresegment);
					break;
				}
			}
		}
	}
}
