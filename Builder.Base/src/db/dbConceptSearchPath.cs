/*
 * Named search-path entries are kept in an ArrayList the caller owns, each with a path string and
 * its own lPartPath list. Create, CreateAny and CreateNew differ only in how a same-named entry is
 * treated: it is returned, ignored so that a duplicate is added, or removed first. Find, Move and
 * Delete all scan from the end of the list.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbConceptSearchPath.
	/// </summary>
	public class dbConceptSearchPath
	{
	  public string name;
	  public string path;		// directory
	  // list of directories
	  public ArrayList lPartPath = new ArrayList();
	  /// <summary>
	  /// Appends without a name check, so it can add duplicates that Create would have avoided.
	  /// </summary>
	  public void Attach(ArrayList lConceptSearchPath)
	  {
	    lConceptSearchPath.Add(this);
	  }
	  public static dbConceptSearchPath Create(ArrayList lConceptSearchPath, string name)
	  {
	    dbConceptSearchPath pConceptSearchPath;

	    pConceptSearchPath = dbConceptSearchPath.Find(name, lConceptSearchPath);
	    if (pConceptSearchPath != null)
	      return pConceptSearchPath;
	    pConceptSearchPath = new dbConceptSearchPath();
	    // Both strings start empty, then name takes the argument; path stays empty until the
	    // caller sets it.
	    pConceptSearchPath.name = "";
	    pConceptSearchPath.path = "";
	    pConceptSearchPath.name = name;
	    lConceptSearchPath.Add(pConceptSearchPath);
	    return pConceptSearchPath;
	  }
	  public static dbConceptSearchPath CreateAny(ArrayList lConceptSearchPath, string name)
	  {
	    dbConceptSearchPath pConceptSearchPath = new dbConceptSearchPath();

	    pConceptSearchPath.name = "";
	    pConceptSearchPath.path = "";
	    pConceptSearchPath.name = name;
	    lConceptSearchPath.Add(pConceptSearchPath);
	    return pConceptSearchPath;
	  }
	  public static dbConceptSearchPath CreateNew(ArrayList lConceptSearchPath, string name)
	  {
	    dbConceptSearchPath pConceptSearchPath = dbConceptSearchPath.Find(name, lConceptSearchPath);

	    if (pConceptSearchPath != null)
	      pConceptSearchPath.Delete(lConceptSearchPath);
	    pConceptSearchPath = new dbConceptSearchPath();
	    pConceptSearchPath.name = "";
	    pConceptSearchPath.path = "";
	    pConceptSearchPath.name = name;
	    lConceptSearchPath.Add(pConceptSearchPath);
	    return pConceptSearchPath;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbConceptSearchPath pConceptSearchPath;

	    // ArrayList.Remove drops the first occurrence equal to the argument, not necessarily the
	    // one at index i, so if this instance is listed twice the earlier copy goes; a missing
	    // instance leaves both lists unchanged.
	    for (int i = from.Count - 1; i >= 0; i--) {
	      pConceptSearchPath = (dbConceptSearchPath)from[i];
	      if (this == pConceptSearchPath) {
	        from.Remove(pConceptSearchPath);
	        to.Add(pConceptSearchPath);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbConceptSearchPath pConceptSearchPath;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pConceptSearchPath = (dbConceptSearchPath)from[i];
	      if (this == pConceptSearchPath) {
	        from.Remove(pConceptSearchPath);
	        return;
	      }
	    }
	  }
	  /// <summary>
	  /// The string == comparison is ordinal and case sensitive, so "Lib" and "lib" are different
	  /// entries.
	  /// </summary>
	  public static dbConceptSearchPath Find(string name, ArrayList from)
	  {
	    dbConceptSearchPath pConceptSearchPath;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pConceptSearchPath = (dbConceptSearchPath)from[i];
	      if (pConceptSearchPath.name == name)
	        return pConceptSearchPath;
	    }
		return null;
	  }
	}
}
