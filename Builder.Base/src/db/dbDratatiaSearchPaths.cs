/*
 * Wraps a list of search-path entries in a record kept in an ArrayList the caller owns; Create
 * appends, CreateFirst inserts at index 0, and Move and Delete find this record by reference from
 * the end.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbDratatiaSearchPaths.
	/// </summary>
	public class dbDratatiaSearchPaths
	{
	  /// <summary>
	  /// Starts empty for each record and can be passed as the list argument to the
	  /// dbDratatiaSearchPath methods.
	  /// </summary>
	  public ArrayList lDratatiaSearchPath = new ArrayList();
	  public void Attach(ArrayList lDratatiaSearchPaths)
	  {
	    lDratatiaSearchPaths.Add(this);
	  }
	  public static dbDratatiaSearchPaths Create(ArrayList lDratatiaSearchPaths)
	  {
	    dbDratatiaSearchPaths pDratatiaSearchPaths = new dbDratatiaSearchPaths();

	    lDratatiaSearchPaths.Add(pDratatiaSearchPaths);
		return pDratatiaSearchPaths;
	  }
	  public static dbDratatiaSearchPaths CreateFirst(ArrayList lDratatiaSearchPaths)
	  {
	    dbDratatiaSearchPaths pDratatiaSearchPaths = new dbDratatiaSearchPaths();

	    lDratatiaSearchPaths.Insert(0, pDratatiaSearchPaths);
		return pDratatiaSearchPaths;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbDratatiaSearchPaths pDratatiaSearchPaths;

	    // Moves at most one reference and then returns; if this record is absent, neither list
	    // changes.
	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDratatiaSearchPaths = (dbDratatiaSearchPaths)from[i];
	      if (this == pDratatiaSearchPaths) {
	        from.Remove(pDratatiaSearchPaths);
	        to.Add(pDratatiaSearchPaths);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbDratatiaSearchPaths pDratatiaSearchPaths;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDratatiaSearchPaths = (dbDratatiaSearchPaths)from[i];
	      if (this == pDratatiaSearchPaths) {
	        from.Remove(pDratatiaSearchPaths);
	        return;
	      }
	    }
	  }
	}
}
