/*
 * Holds a file list inside a record kept in an ArrayList the caller owns; Create appends the
 * record, CreateFirst puts it at index 0, and Move and Delete find it by reference scanning from
 * the end.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbDataSheetPaths.
	/// </summary>
	public class dbDataSheetPaths
	{
	  /// <summary>
	  /// Each record starts with its own empty list; no method here fills it.
	  /// </summary>
	  public ArrayList lFile = new ArrayList();
	  public void Attach(ArrayList lDataSheetPaths)
	  {
	    lDataSheetPaths.Add(this);
	  }
	  public static dbDataSheetPaths Create(ArrayList lDataSheetPaths)
	  {
	    dbDataSheetPaths pDataSheetPaths = new dbDataSheetPaths();

	    lDataSheetPaths.Add(pDataSheetPaths);
		return pDataSheetPaths;
	  }
	  public static dbDataSheetPaths CreateFirst(ArrayList lDataSheetPaths)
	  {
	    dbDataSheetPaths pDataSheetPaths = new dbDataSheetPaths();

	    lDataSheetPaths.Insert(0, pDataSheetPaths);
		return pDataSheetPaths;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbDataSheetPaths pDataSheetPaths;

	    // Returns after the first match from the end, so at most one entry is moved per call, and
	    // an absent record leaves both lists unchanged.
	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDataSheetPaths = (dbDataSheetPaths)from[i];
	      if (this == pDataSheetPaths) {
	        from.Remove(pDataSheetPaths);
	        to.Add(pDataSheetPaths);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbDataSheetPaths pDataSheetPaths;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pDataSheetPaths = (dbDataSheetPaths)from[i];
	      if (this == pDataSheetPaths) {
	        from.Remove(pDataSheetPaths);
	        return;
	      }
	    }
	  }
	}
}
