/*
 * Named search-path entries, each a name with a path string, are kept in an ArrayList the caller
 * owns. Create returns an entry already holding the name, CreateAny always appends a new one, and
 * CreateNew deletes the latest same-named entry before appending. Lookups and removals walk the
 * list from its end.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbDratatiaSearchPath.
	/// </summary>
	public class dbDratatiaSearchPath
	{
	  public string name;
	  public string path;
	  /// <summary>
	  /// Appends even if the list already holds an entry of the same name.
	  /// </summary>
	  public void Attach(ArrayList lDratatiaSearchPath)
	  {
	    lDratatiaSearchPath.Add(this);
	  }
	  public static dbDratatiaSearchPath Create(ArrayList lDratatiaSearchPath, string name)
	  {
	    dbDratatiaSearchPath pDratatiaSearchPath;

	    // Example: with entries "a" and "b" in the list, Create(list, "b") returns the existing
	    // "b" and the list keeps two entries, while Create(list, "c") appends a third with an
	    // empty path.
	    pDratatiaSearchPath = dbDratatiaSearchPath.Find(name, lDratatiaSearchPath);
	    if (pDratatiaSearchPath != null)
	      return pDratatiaSearchPath;
	    pDratatiaSearchPath = new dbDratatiaSearchPath();
	    pDratatiaSearchPath.name = "";
	    pDratatiaSearchPath.path = "";
	    pDratatiaSearchPath.name = name;
	    lDratatiaSearchPath.Add(pDratatiaSearchPath);
	    return pDratatiaSearchPath;
	  }
	  public static dbDratatiaSearchPath CreateAny(ArrayList lDratatiaSearchPath, string name)
	  {
	    dbDratatiaSearchPath pDratatiaSearchPath = new dbDratatiaSearchPath();

	    pDratatiaSearchPath.name = "";
	    pDratatiaSearchPath.path = "";
	    pDratatiaSearchPath.name = name;
	    lDratatiaSearchPath.Add(pDratatiaSearchPath);
	    return pDratatiaSearchPath;
	  }
	  public static dbDratatiaSearchPath CreateNew(ArrayList lDratatiaSearchPath, string name)
	  {
	    // The result is always a fresh entry with an empty path, last in the list; any path the
	    // old entry held is lost, and older duplicates stay.
	    dbDratatiaSearchPath pDratatiaSearchPath = dbDratatiaSearchPath.Find(name, lDratatiaSearchPath);

	    if (pDratatiaSearchPath != null)
	      pDratatiaSearchPath.Delete(lDratatiaSearchPath);
	    pDratatiaSearchPath = new dbDratatiaSearchPath();
	    pDratatiaSearchPath.name = "";
	    pDratatiaSearchPath.path = "";
	    pDratatiaSearchPath.name = name;
	    lDratatiaSearchPath.Add(pDratatiaSearchPath);
	    return pDratatiaSearchPath;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbDratatiaSearchPath pDratatiaSearchPath;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDratatiaSearchPath = (dbDratatiaSearchPath)from[i];
	      if (this == pDratatiaSearchPath) {
	        from.Remove(pDratatiaSearchPath);
	        to.Add(pDratatiaSearchPath);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbDratatiaSearchPath pDratatiaSearchPath;

	    // Matches by reference, so a different object with an equal name and path is not removed.
	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDratatiaSearchPath = (dbDratatiaSearchPath)from[i];
	      if (this == pDratatiaSearchPath) {
	        from.Remove(pDratatiaSearchPath);
	        return;
	      }
	    }
	  }
	  public static dbDratatiaSearchPath Find(string name, ArrayList from)
	  {
	    dbDratatiaSearchPath pDratatiaSearchPath;

	    // search in reverse order
	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDratatiaSearchPath = (dbDratatiaSearchPath)from[i];
	      // Uses ordinal string ==; a null name argument matches only entries whose name is null.
	      if (pDratatiaSearchPath.name == name)
	        return pDratatiaSearchPath;
	    }
		return null;
	  }
	}
}
