/*
 * Groups concept search-path entries under a root design name, with the groups themselves held in
 * an ArrayList the caller owns. Create appends a group and CreateFirst inserts one at index 0,
 * both starting with an empty root name. Move and Delete find this group by reference, scanning
 * from the end.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbConceptSearchPaths.
	/// </summary>
	public class dbConceptSearchPaths
	{
	  public string rootDesignName;	// name of active design after combined netlist
	  // list of sub designs and list of directories (where they were found)
	  public ArrayList lConceptSearchPath = new ArrayList();
	  public void Attach(ArrayList lConceptSearchPaths)
	  {
	    lConceptSearchPaths.Add(this);
	  }
	  /// <summary>
	  /// No lookup is done, so each call adds another group even when others already exist.
	  /// </summary>
	  public static dbConceptSearchPaths Create(ArrayList lConceptSearchPaths)
	  {
	    dbConceptSearchPaths pConceptSearchPaths = new dbConceptSearchPaths();

		pConceptSearchPaths.rootDesignName = "";
	    lConceptSearchPaths.Add(pConceptSearchPaths);
		return pConceptSearchPaths;
	  }
	  public static dbConceptSearchPaths CreateFirst(ArrayList lConceptSearchPaths)
	  {
	    dbConceptSearchPaths pConceptSearchPaths = new dbConceptSearchPaths();

		pConceptSearchPaths.rootDesignName = "";
	    // Inserting at index 0 shifts every existing group one place later.
	    lConceptSearchPaths.Insert(0, pConceptSearchPaths);
		return pConceptSearchPaths;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbConceptSearchPaths pConceptSearchPaths;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pConceptSearchPaths = (dbConceptSearchPaths)from[i];
	      if (this == pConceptSearchPaths) {
	        from.Remove(pConceptSearchPaths);
	        to.Add(pConceptSearchPaths);
	        return;
	      }
	    }
	  }
	  /// <summary>
	  /// If this group is not in from, nothing is removed.
	  /// </summary>
	  public void Delete(ArrayList from)
	  {
	    dbConceptSearchPaths pConceptSearchPaths;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pConceptSearchPaths = (dbConceptSearchPaths)from[i];
	      if (this == pConceptSearchPaths) {
	        from.Remove(pConceptSearchPaths);
	        return;
	      }
	    }
	  }
	}
}
