/*
 * Named 3D points are kept in an ArrayList the caller owns; Create reuses a point found by name,
 * CreateAny appends a duplicate, and CreateNew replaces the latest same-named point.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbPt.
	/// </summary>
	public class dbPt
	{
	  public string name;
	  /// <summary>
	  /// None of the factories set the coordinates, so a new point starts at 0, 0, 0.
	  /// </summary>
	  public double x, y, z;
	  public void Attach(ArrayList lPt)
	  {
	    lPt.Add(this);
	  }
	  public static dbPt Create(ArrayList lPt, string name)
	  {
	    dbPt pPt;

	    pPt = dbPt.Find(name, lPt);
	    if (pPt != null)
	      return pPt;
	    pPt = new dbPt();
	    pPt.name = "";
	    pPt.name = name;
	    lPt.Add(pPt);
	    return pPt;
	  }
	  public static dbPt CreateAny(ArrayList lPt, string name)
	  {
	    dbPt pPt = new dbPt();

	    pPt.name = "";
	    pPt.name = name;
	    lPt.Add(pPt);
	    return pPt;
	  }
	  /// <summary>
	  /// The replacement is a new object at the end with coordinates 0, 0, 0, and references still
	  /// held to the old point no longer point into the list.
	  /// </summary>
	  public static dbPt CreateNew(ArrayList lPt, string name)
	  {
	    dbPt pPt = dbPt.Find(name, lPt);

	    if (pPt != null)
	      pPt.Delete(lPt);
	    pPt = new dbPt();
	    pPt.name = "";
	    pPt.name = name;
	    lPt.Add(pPt);
	    return pPt;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbPt pPt;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pPt = (dbPt)from[i];
	      if (this == pPt) {
	        from.Remove(pPt);
	        to.Add(pPt);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbPt pPt;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pPt = (dbPt)from[i];
	      if (this == pPt) {
	        from.Remove(pPt);
	        return;
	      }
	    }
	  }
	  /// <summary>
	  /// Returns the match nearest the end, or null when none matches.
	  /// </summary>
	  public static dbPt Find(string name, ArrayList from)
	  {
	    dbPt pPt;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pPt = (dbPt)from[i];
	      if (pPt.name == name)
	        return pPt;
	    }
		return null;
	  }
	}
}
