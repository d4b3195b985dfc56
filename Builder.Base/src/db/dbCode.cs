/*
 * Named code records live in an ArrayList the caller owns, each carrying text pieces, a list of
 * sub entries and two coordinate triples. Create reuses a record found by name, CreateAny always
 * appends, and CreateNew removes one same-named record before appending. Find, Move and Delete all
 * scan from the end of the list.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbCode.
	/// </summary>
	public class dbCode
	{
	  public string name;
	  public ArrayList lSub = new ArrayList();
	  public string text;	// deprecated for sub list
	  public string preText;
	  public string postText;
	  public double xo, yo, zo;
	  public double xn, yn, zn;
	  public void Attach(ArrayList lCode)
	  {
	    lCode.Add(this);
	  }
	  /// <summary>
	  /// If Find matches the name, the existing record is returned untouched, so calling Create
	  /// twice with "A" leaves one "A" in the list.
	  /// </summary>
	  public static dbCode Create(ArrayList lCode, string name)
	  {
	    dbCode pCode;

	    pCode = dbCode.Find(name, lCode);
	    if (pCode != null)
	      return pCode;
	    pCode = new dbCode();
	    pCode.name = "";
	    pCode.text = "";
	    pCode.preText = "";
	    pCode.postText = "";
	    // name is first set to empty and then overwritten, so a null argument leaves name null.
	    pCode.name = name;
	    lCode.Add(pCode);
	    return pCode;
	  }
	  public static dbCode CreateAny(ArrayList lCode, string name)
	  {
	    dbCode pCode = new dbCode();

	    pCode.name = "";
	    pCode.text = "";
	    pCode.preText = "";
	    pCode.postText = "";
	    pCode.name = name;
	    lCode.Add(pCode);
	    return pCode;
	  }
	  public static dbCode CreateNew(ArrayList lCode, string name)
	  {
	    // Only the match nearest the end is removed, so duplicates added earlier by CreateAny or
	    // Attach stay in the list.
	    dbCode pCode = dbCode.Find(name, lCode);

	    if (pCode != null)
	      pCode.Delete(lCode);
	    pCode = new dbCode();
	    pCode.name = "";
	    pCode.text = "";
	    pCode.preText = "";
	    pCode.postText = "";
	    pCode.name = name;
	    lCode.Add(pCode);
	    return pCode;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbCode pCode;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pCode = (dbCode)from[i];
	      if (this == pCode) {
	        from.Remove(pCode);
	        to.Add(pCode);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbCode pCode;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pCode = (dbCode)from[i];
	      if (this == pCode) {
	        from.Remove(pCode);
	        return;
	      }
	    }
	  }
	  /// <summary>
	  /// Scans from the last element, so with duplicates the most recently added one wins; returns
	  /// null on an empty list or when nothing matches.
	  /// </summary>
	  public static dbCode Find(string name, ArrayList from)
	  {
	    dbCode pCode;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pCode = (dbCode)from[i];
	      if (pCode.name == name)
	        return pCode;
	    }
		return null;
	  }
	}
}
