/*
 * Sub entries pair a string value with an integer offset and live in an ArrayList the caller owns;
 * Create appends and CreateFirst inserts at index 0, both starting from an empty value and offset
 * 0.
 */
using System.Collections;
using Builder.Base;

namespace Builder.Base.db
{
	/// <summary>
	/// Summary description for dbSub.
	/// </summary>
	public class dbSub
	{
	  public string value;
	  public int offset;
	  public void Attach(ArrayList lSub)
	  {
	    lSub.Add(this);
	  }
	  /// <summary>
	  /// No lookup is done, since entries have no name; each call adds one.
	  /// </summary>
	  public static dbSub Create(ArrayList lSub)
	  {
	    dbSub pSub = new dbSub();

	    pSub.value="";
	    pSub.offset=0;
	    lSub.Add(pSub);
		return pSub;
	  }
	  public static dbSub CreateFirst(ArrayList lSub)
	  {
	    dbSub pSub = new dbSub();

	    pSub.value="";
	    pSub.offset=0;
	    lSub.Insert(0, pSub);
		return pSub;
	  }
	  public void Move(ArrayList from, ArrayList to)
	  {
	    dbSub pSub;

	    // Finds this entry by reference from the end; an absent entry leaves both lists as they
	    // were.
	    for (int i = from.Count - 1; i >= 0; i--) {
	      pSub = (dbSub)from[i];
	      if (this == pSub) {
	        from.Remove(pSub);
	        to.Add(pSub);
	        return;
	      }
	    }
	  }
	  public void Delete(ArrayList from)
	  {
	    dbSub pSub;

	    for (int i = from.Count - 1; i >= 0; i--) {
	      pSub = (dbSub)from[i];
	      if (this == pSub) {
	        from.Remove(pSub);
	        return;
	      }
	    }
	  }
	}
}
