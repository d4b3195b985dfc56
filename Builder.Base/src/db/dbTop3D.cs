/*
 * Holds two lists, lCode and lPt, inside a record kept in an ArrayList the caller owns; Create
 * appends the record, CreateFirst inserts it at index 0, and Move and Delete locate it by
 * reference.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbTop3D.
	/// </summary>
	public class dbTop3D
	{
	  /// <summary>
	  /// These lists can be handed to the dbCode and dbPt factory and Find methods, which add to
	  /// and search them.
	  /// </summary>
	  public ArrayList lCode = new ArrayList();
	  public ArrayList lPt = new ArrayList();

	  public void Attach(ArrayList lTop3D)
	  {
	    lTop3D.Add(this);
	  }
	  public static dbTop3D Create(ArrayList lTop3D)
	  {
	    dbTop3D pTop3D = new dbTop3D();

	    lTop3D.Add(pTop3D);
		return pTop3D;
	  }
	  public static dbTop3D CreateFirst(ArrayList lTop3D)
	  {
	    dbTop3D pTop3D = new dbTop3D();

	    lTop3D.Insert(0, pTop3D);
		return pTop3D;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbTop3D pTop3D;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pTop3D = (dbTop3D)from[i];
	      if (this == pTop3D) {
	        from.Remove(pTop3D);
	        to.Add(pTop3D);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbTop3D pTop3D;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pTop3D = (dbTop3D)from[i];
	      if (this == pTop3D) {
	        from.Remove(pTop3D);
	        return;
	      }
	    }
	  }
	}
}
