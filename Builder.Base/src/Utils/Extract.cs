/* ******************************************************************

    Builder Open DataBase 

  ****************************************************************** */

using System;
using System.Windows.Forms;

using Builder.Base.db;

namespace Builder.Base.Utils
{
  /// <summary>
  /// Static helpers that turn unit text into integer database units scaled by 10000 per whole unit
  /// and back, compose and apply eight orientation codes, grow bounding boxes, and test points
  /// against axis-parallel lines, boxes, polygons and paths. The class has no fields, so nothing is
  /// shared between calls.
  /// </summary>
  public static class Extract
  {
    /// <summary>
    /// Parses a decimal string, with '.' or ',' as the separator, into an integer scaled by 10000
    /// per whole unit, keeping at most four fractional digits. When units is 1, the scaled number
    /// is then divided by 39.3700787 (the factor MilsToMM divides by) and rounded. Any other units
    /// value returns the scaled number directly. Any exception, including one from a null value, is
    /// shown in a message box and yields 0, so 0 comes back both for "0" and for a failure.
    /// </summary>
    public static int UnitsToDBU(string value, int units)
    {
      //-------------------------------------------
      // typically values may be such as
      // 
      //   "1.0"  width
      //   ".0"   width
      //   "100"  width
      //
      //   "units=0" inchs
      //   "units=1" mm
      //
      // must be converted to dbUnits
      //
      //-------------------------------------------

      try
      {
        // Without this, the split would drop the empty leading part and ".5" would reach the
        // whole-number branch as 5, giving 50000. Prefixing "0" makes it "0.5", which parses to
        // 5000.
        if (value.StartsWith("."))
          value = "0" + value;

        // Same repair for a leading comma: ",25" becomes "0,25" and yields 2500.
        if (value.StartsWith(","))
          value = "0" + value;

        // For "-.5" the split would give "-" and "5", and "-" trims to an empty string that
        // Convert.ToInt32 rejects. Rewriting it to "-0.5" keeps the sign on a parsable "-0".
        if (value.StartsWith("-."))
        {
          value = value.TrimStart('-');
          value = "-0" + value;
        }

        // Same repair for an explicit plus sign: "+.5" becomes "+0.5", and Convert.ToInt32 accepts
        // "+0".
        if (value.StartsWith("+."))
        {
          value = value.TrimStart('+');
          value = "+0" + value;
        }

        // Comma form of the negative repair: "-,5" becomes "-0,5".
        if (value.StartsWith("-,"))
        {
          value = value.TrimStart('-');
          value = "-0" + value;
        }

        // A trailing separator such as "3." becomes "3.0", which takes the fractional branch: "0"
        // is padded to "0000" and the result is 30000.
        if (value.EndsWith("."))
          value += "0";

        if (value.EndsWith(","))
          value += "0";

        // Both separators split alike, so "1,5" and "1.5" give the same parts. Empty parts are
        // discarded.
        string[] sA = value.Split(new Char[] { '.', ',' }, StringSplitOptions.RemoveEmptyEntries);
        int cnt = sA.Length;

        // Only the empty string gets here, and it returns 0 without a dialog, because any string
        // made only of separators gains a leading "0" above.
        if (cnt == 0)
          return 0;

        // No separator: the whole text is an integer count of units.
        if (cnt == 1)
        {
          String val = sA[0];
          bool neg = false;

          // The sign is stripped and reapplied after scaling, so the magnitude is built from an
          // unsigned digit string.
          if (val.StartsWith("-"))
          {
            neg = true;
            val = val.TrimStart('-');
          }

          int mils = 0;

          // Example: "100" with units 1 gives 1000000 / 39.3700787 ≈ 25400.0, returned as 25400.
          // Math.Round uses banker's rounding, so an exact .5 goes to the even neighbour.
          if (units == 1)
          {
            mils = Convert.ToInt32(val) * 10000;

            double dd = (double)mils / 39.3700787;
            dd = Math.Round(dd, 0);
            int i3 = (int)dd;

            if (!neg)
            {
              return i3;
            }

            else
            {
              return -i3;
            }
          }

          // Units other than 1: "100" becomes 1000000 and "-3" becomes -30000.
          mils = Convert.ToInt32(val) * 10000;

          if (!neg)
            return mils;

          else
            return -mils;
        }

        // With more than two parts, every part except the last is joined into the integer part.
        // "1.234.5" gives s1 "1234" and s2 "5", so the result is 12345000 when units is not 1.
        string s1 = sA[0];

        for (int i = 1; i < cnt - 1; i++)
        {
          s1 += sA[i];
        }

        string s2 = sA[cnt - 1];

        // The fraction is right-padded to four digits so that it counts ten-thousandths: "5"
        // becomes "5000" and "25" becomes "2500".
        if (s2.Length == 1) s2 += "000";

        if (s2.Length == 2) s2 += "00";

        if (s2.Length == 3) s2 += "0";

        // Digits beyond the fourth are cut, not rounded: "1.23456" yields 12345.
        if (s2.Length > 4)
        {
          s2 = s2.Substring(0, 4);
        }

        bool negative = false;

        // Only s1 can carry the sign. For "-1.5", s1 is "-1", so the magnitude 15000 is built and
        // then negated to -15000.
        if (s1.StartsWith("-"))
        {
          negative = true;
          s1 = s1.TrimStart('-');
        }

        // Example with units 1: "1.5" gives 15000 / 39.3700787 ≈ 381.0, returned as 381. The
        // division and rounding happen once, on the combined integer and fraction.
        if (units == 1)
        {
          int i1 = Convert.ToInt32(s1) * 10000;
          int i2 = Convert.ToInt32(s2);

          int i3 = i1 + i2;

          double dbl = (double)i3 / 39.3700787;

          dbl = Math.Round(dbl, 0);

          int i4 = (int)dbl;


          if (!negative)
          {
            return i4;
          }

          else
          {
            return -i4;
          }

        }

        // Units other than 1 return the scaled value itself: "2.75" gives 20000 + 7500 = 27500.
        int p1 = Convert.ToInt32(s1) * 10000;
        int p2 = Convert.ToInt32(s2);

        if (!negative)
          return p1 + p2;

        else
          return -(p1 + p2);

      }

      catch (Exception er)
      {
        // Every failure above lands here: a null value, non-digit text such as "1.x", or an
        // integer part that Convert.ToInt32 rejects. The message is shown modally and 0 is
        // returned.
        MessageBox.Show(er.Message, "UnitstoDBU Conversion");

        return 0;
      }
    }

    /// <summary>
    /// Uses the same text repairs, splitting, four-digit fraction handling and sign handling as
    /// UnitsToDBU, with no further division. "1.0" gives 10000 and "-0.25" gives -2500.
    /// </summary>
    public static int MMtoDBU(string value)
    {
      //-------------------------------------------
      // typically values may be such as
      // 
      //   "1.0"  width
      //   ".0"   width
      //   "100"  width
      //
      // must be converted to dbUnits
      //
      // 1.0 equals 10,000 dbUnits
      //
      //-------------------------------------------

      try
      {
        // As in UnitsToDBU, the missing integer digit is supplied so the fractional branch handles
        // ".5" and so "-.5" does not fail on a lone "-".
        if (value.StartsWith("."))
          value = "0" + value;

        if (value.StartsWith(","))
          value = "0" + value;

        if (value.StartsWith("-."))
        {
          value = value.TrimStart('-');
          value = "-0" + value;
        }

        if (value.StartsWith("-,"))
        {
          value = value.TrimStart('-');
          value = "-0" + value;
        }

        if (value.EndsWith("."))
          value += "0";

        if (value.EndsWith(","))
          value += "0";

        string[] sA = value.Split(new Char[] { '.', ',' }, StringSplitOptions.RemoveEmptyEntries);
        int cnt = sA.Length;

        // Reached only by an empty string, which returns 0 without a dialog.
        if (cnt == 0)
          return 0;

        if (cnt == 1)
          return Convert.ToInt32(sA[0]);

        // Extra separators act as digit grouping: "2,500.5" gives s1 "2500" and s2 "5000", so the
        // result is 25005000.
        string s1 = sA[0];

        for (int i = 1; i < cnt - 1; i++)
        {
          s1 += sA[i];
        }

        string s2 = sA[cnt - 1];

        // The padding and truncation fix the fraction at four digits: ".05" becomes "0.05", its
        // fraction "05" is padded to "0500", and the result is 500.
        if (s2.Length == 1) s2 += "000";

        if (s2.Length == 2) s2 += "00";

        if (s2.Length == 3) s2 += "0";

        if (s2.Length > 4)
        {
          s2 = s2.Substring(0, 4);
        }

        bool negative = false;

        // The check is on the text, not the parsed number, so "-0" still marks the value as
        // negative.
        if (s1.StartsWith("-"))
        {
          negative = true;
          s1 = s1.TrimStart('-');
        }

        int n1 = Convert.ToInt32(s1) * 10000;
        int n2 = Convert.ToInt32(s2);


        if (!negative)
          return n1 + n2;

        return -(n1 + n2);

      }

      catch (Exception er)
      {
        // Parse failures, such as null, letters, or an integer part out of int range, surface as a
        // modal message and a result of 0.
        MessageBox.Show(er.Message, "MMtoDBU Conversion");

        return 0;
      }
    }

    //----------------------------------------
    // convert from mils to milimeter
    //----------------------------------------
    public static double MilsToMM(double value)
    {
      // No rounding is applied: 78.7401574 gives 2.0.
      double dd = value / 39.3700787;

      return dd;
    }

    //----------------------------------------
    // convert from milimeter to mils
    //----------------------------------------
    public static double MMToMils(double value)
    {
      // Inverse of MilsToMM: 2.0 gives 78.7401574.
      double dd = value * 39.3700787;

      return dd;
    }

    /// <summary>
    /// The cast truncates toward zero: 1.23456 gives 12345.6 and then 12345, and -0.00009 gives 0.
    /// </summary>
    public static int MMtoDbu(double value)
    {
      double d1 = (double)value * 10000;

      return (int)d1;
    }

    public static int MMtoDBU_Double(string value)
    {
      double d1 = (double)Convert.ToDouble(value) * 10000.001;

      return (int)d1;
    }

    /// <summary>
    /// Inverse of the 10000 scaling, always with four decimals: 12345 gives "1.2345" and -500 gives
    /// "-0.0500". The decimal mark comes from the current culture, and the parsers above accept
    /// either '.' or ','.
    /// </summary>
    public static string dbuToMM(int value)
    {
      double dd = value / 10000.0;

      string s1 = String.Format("{0:0.0000}", dd);
      return s1;
    }

    /// <summary>
    /// Example: 10000 gives 1.0, which times 39.3700787 is 39.3700787, rounded to 39.3701 and
    /// formatted as "39.3701".
    /// </summary>
    public static string dbuToMils(int value)
    {
      double dd = value / 10000.0;

      dd *= 39.3700787;

      dd = Math.Round(dd, 4);

      string s1 = String.Format("{0:0.0000}", dd);
      return s1;
    }

    /// <summary>
    /// Units 1 formats the value after the 39.3700787 multiplication; any other units value formats
    /// value / 10000 directly. Both give four decimals: 25400 gives "100.0000" with units 1 and
    /// "2.5400" otherwise.
    /// </summary>
    public static string dbuToUnits(int value, int units)
    {
      if (units == 1)
      {
        double dd = value / 10000.0;

        dd *= 39.3700787;

        dd = Math.Round(dd, 4);

        string s1 = String.Format("{0:0.0000}", dd);
        return s1;
      }

      double ee = value / 10000.0;

      string s2 = String.Format("{0:0.0000}", ee);
      return s2;
    }

    /// <summary>
    /// Returns an integer that is still scaled by 10000. With units 1, 10000 becomes 39.3701 after
    /// rounding to four places and then 393701. Any other units value returns value unchanged.
    /// </summary>
    public static int convertDbuToUnits(int value, int units)
    {
      int int1 = value;

      if (units == 1)
      {
        double dd = value / 10000.0;

        dd *= 39.3700787;

        dd = Math.Round(dd, 4);

        int1 = (int)(dd * 10000);
      }

      return int1;
    }

    /// <summary>
    /// A call with only two arguments binds to the overload above, because C# prefers the candidate
    /// that needs no default argument, so this one runs only when formatStr is passed. formatStr
    /// affects only units other than 1; the units 1 branch always uses four decimals.
    /// </summary>
    public static string dbuToUnits(int value, int units, string formatStr = "{0:0.0000}")
    {
      if (units == 1)
      {
        double dd = value / 10000.0;

        dd *= 39.3700787;

        dd = Math.Round(dd, 4);

        string s1 = String.Format("{0:0.0000}", dd);
        return s1;
      }

      double ee = value / 10000.0;

      string s2 = String.Format(formatStr, ee);
      return s2;
    }

    //-------------------------------------------
    // string is of form 1234:2343   a Point
    //-------------------------------------------
    public static void string2Point(string strg, ref int x, ref int y)
    {
      // Colons and parentheses are all separators, so "1234:2343" and "(1234:2343)" both give two
      // parts. Any other part count leaves x and y untouched. If the second part fails to parse,
      // Convert.ToInt32 throws after x has already been assigned.
      string[] sA = strg.Split(new Char[] { ':', '(', ')' }, StringSplitOptions.RemoveEmptyEntries);

      if (sA.Length == 2)
      {
        x = Convert.ToInt32(sA[0]);
        y = Convert.ToInt32(sA[1]);
      }
    }
    //-------------------------------------------
    // string is of form 1234:2343:3422:3434  2 Points
    //-------------------------------------------
    public static void string2Pair(string strg, ref int x1, ref int y1, ref int x2, ref int y2)
    {
      // Exactly four parts are required: "(0:0)(100:50)" gives x1 0, y1 0, x2 100 and y2 50. A
      // parse failure partway through leaves the earlier outputs already written.
      string[] sA = strg.Split(new Char[] { ':', '(', ')' }, StringSplitOptions.RemoveEmptyEntries);

      if (sA.Length == 4)
      {
        x1 = Convert.ToInt32(sA[0]);
        y1 = Convert.ToInt32(sA[1]);
        x2 = Convert.ToInt32(sA[2]);
        y2 = Convert.ToInt32(sA[3]);
      }
    }

    public static int stringToInteger(string num)
    {
      // isInteger and Convert.ToInt32 both use Int32 parsing with the current culture, so the
      // conversion cannot fail after the check. "1.5", the empty string, null and values beyond
      // int range all return 0.
      if (!isInteger(num)) return 0;

      return Convert.ToInt32(num);
    }

    //-------------------------------------------
    // return true if pObject is a dbPointer
    // in the pList
    //-------------------------------------------
    public static bool isMember(object pObject, dbList pList)
    {
      // Compares by reference (object ==), not by value. Every entry of lPointer must be a
      // dbPointer or the cast throws. An empty list returns false.
      for (int i1 = 0; i1 < pList.lPointer.Count; i1++)
      {
        dbPointer ptr = (dbPointer)pList.lPointer[i1];

        if (ptr.pPointer == pObject) return true;
      }

      return false;
    }

    //----------------------------------------------
    //
    //  1 : East
    //  2 : North
    //  3 : West
    //  4 : South
    //  0 : none
    //
    //----------------------------------------------
    public static int getDirection(dbPoints pPt1, dbPoints pPt2)
    {
      // Only exactly horizontal or vertical moves get a direction. Identical points and any
      // diagonal, such as (0,0) to (3,4), return 0, while (0,0) to (0,-7) returns 4.
      int dx = pPt2.xy.x - pPt1.xy.x;
      int dy = pPt2.xy.y - pPt1.xy.y;

      if (dy == 0 && dx < 0) return 3;
      else if (dy == 0 && dx > 0) return 1;
      else if (dx == 0 && dy < 0) return 4;
      else if (dx == 0 && dy > 0) return 2;
      else return 0;
    }

    /// <summary>
    /// A fixed lookup: master 0 keeps child 5 or 4 as it is, and master 1 turns 5 into 6 and 4 into
    /// 7. Every other pair, including child codes other than 4 and 5, falls through to 0.
    /// </summary>
    public static int mirrorAfterRotation(int master, int child)
    {
      switch (master)
      {
        case 0:
          {
            switch (child)
            {
              case 5: return 5; 
              case 4: return 4;
            }

          }
          break;
        case 1:
          {
            switch (child)
            {
              case 5: return 6;
              case 4: return 7;
            }

          }
          break;
      }

      return 0;
    }

    /// <summary>
    /// Composes two orientation codes numbered as in orientPoint: the result is the single code
    /// equal to applying child first and master second. For example, child 5 maps (x,y) to (-x,y),
    /// then master 1 gives (-y,-x), which is code 7, as the table returns. Codes 0 to 3 add like
    /// quarter turns, so master 3 with child 2 gives 1. Unknown codes fall out of the switches and
    /// return 0, the same as identity.
    /// </summary>
    public static int orRotation(int master, int child)
    {
      switch (master)
      {
        case 0:
          {
            switch (child)
            {
              case 0: return 0;
              case 1: return 1;
              case 2: return 2;
              case 3: return 3;
              case 5: return 5;
              case 4: return 4;
              case 6: return 6;
              case 7: return 7;
            }
          }
          break;
        case 1:
          {
            switch (child)
            {
              case 0: return 1;
              case 1: return 2;
              case 2: return 3;
              case 3: return 0;
              case 5: return 7;
              case 4: return 6;
              case 6: return 5;
              case 7: return 4;
            }
          }
          break;
        case 2:
          {
            switch (child)
            {
              case 0: return 2;
              case 1: return 3;
              case 2: return 0;
              case 3: return 1;
              case 5: return 4;
              case 4: return 5;
              case 6: return 7;
              case 7: return 6;
            }
          }
          break;
        case 3:
          {
            switch (child)
            {
              case 0: return 3;
              case 1: return 0;
              case 2: return 1;
              case 3: return 2;
              case 5: return 6;
              case 4: return 7;
              case 6: return 4;
              case 7: return 5;
            }
          }
          break;
        case 5:
          {
            switch (child)
            {
              case 0: return 5;
              case 1: return 6;
              case 2: return 4;
              case 3: return 7;
              case 5: return 0;
              case 4: return 2;
              case 6: return 1;
              case 7: return 3;
            }
          }
          break;
        case 4:
          {
            switch (child)
            {
              case 0: return 4;
              case 1: return 7;
              case 2: return 5;
              case 3: return 6;
              case 5: return 2;
              case 4: return 0;
              case 6: return 3;
              case 7: return 1;
            }
          }
          break;
        case 6:
          {
            switch (child)
            {
              case 0: return 6;
              case 1: return 4;
              case 2: return 7;
              case 3: return 5;
              case 5: return 3;
              case 4: return 1;
              case 6: return 0;
              case 7: return 2;
            }
          }
          break;
        case 7:
          {
            switch (child)
            {
              case 0: return 7;
              case 1: return 5;
              case 2: return 6;
              case 3: return 4;
              case 5: return 1;
              case 4: return 3;
              case 6: return 2;
              case 7: return 0;
            }
          }
          break;
      }

      return 0;
    }

    /// <summary>
    /// Writes pPoint transformed by code orient into pRtnPoint. Codes 1, 2 and 3 turn (1,0) into
    /// (0,1), (-1,0) and (0,-1); code 4 negates y, 5 negates x, 6 swaps the coordinates, and 7
    /// swaps and negates both. An orient outside 0 to 7 leaves pRtnPoint as it was. pRtnPoint must
    /// be a different object from pPoint, because codes 1, 3, 6 and 7 read pPoint.x after
    /// pRtnPoint.x has been written.
    /// </summary>
    public static void orientPoint(Point pPoint, int orient, Point pRtnPoint)
    {
      switch (orient)
      {
        case 0:
          {
            pRtnPoint.x = pPoint.x;
            pRtnPoint.y = pPoint.y;
          }
          break;
        case 1:
          {
            pRtnPoint.x = 0 - pPoint.y;
            pRtnPoint.y = pPoint.x;
          }
          break;
        case 2:
          {
            pRtnPoint.x = 0 - pPoint.x;
            pRtnPoint.y = 0 - pPoint.y;
          }
          break;
        case 3:
          {
            pRtnPoint.x = pPoint.y;
            pRtnPoint.y = 0 - pPoint.x;
          }
          break;
        case 4:
          {
            pRtnPoint.x = pPoint.x;
            pRtnPoint.y = 0 - pPoint.y;
          }
          break;
        case 5:
          {
            pRtnPoint.x = 0 - pPoint.x;
            pRtnPoint.y = pPoint.y;
          }
          break;
        case 6:
          {
            pRtnPoint.x = pPoint.y;
            pRtnPoint.y = pPoint.x;
          }
          break;
        case 7:
          {
            pRtnPoint.x = 0 - pPoint.y;
            pRtnPoint.y = 0 - pPoint.x;
          }
          break;
      }
    }

    //---------------------------------------------
    // double bound control 
    //---------------------------------------------
    public static void orBoundBox(Pair parent, Pair child)
    {
      if (parent == null || child == null)
        return;

      // An all-zero parent counts as empty and is replaced by child. Growing (0,0)-(0,0) by
      // (2,3)-(8,9) gives (2,3)-(8,9) rather than a box stretched to the origin.
      if (parent.xy1.x == 0 && parent.xy1.y == 0 && parent.xy2.x == 0 && parent.xy2.y == 0)
      {
        parent.xy1.x = child.xy1.x;
        parent.xy1.y = child.xy1.y;

        parent.xy2.x = child.xy2.x;
        parent.xy2.y = child.xy2.y;
      }

      // An all-zero child is treated as empty and never widens the parent.
      if (child.xy1.x == 0 && child.xy1.y == 0 && child.xy2.x == 0 && child.xy2.y == 0)
        return;

      // Only child.xy1 is compared with the lower corner and child.xy2 with the upper, so both
      // boxes must already be ordered (see orderPair). Example: parent (0,0)-(10,10) grown by
      // (-5,2)-(4,12) becomes (-5,0)-(10,12).
      if (child.xy1.x < parent.xy1.x) parent.xy1.x = child.xy1.x;
      if (child.xy1.y < parent.xy1.y) parent.xy1.y = child.xy1.y;
      if (child.xy2.x > parent.xy2.x) parent.xy2.x = child.xy2.x;
      if (child.xy2.y > parent.xy2.y) parent.xy2.y = child.xy2.y;
    }

    //---------------------------------------------
    // double bound control 
    //---------------------------------------------
    public static void orBoundBoxAll(Pair parent, Pair child)
    {
      // Unlike orBoundBox, an all-zero box gets no special meaning on either side. Starting from
      // (0,0)-(0,0) and adding (2,3)-(8,9) gives (0,0)-(8,9).
      if (parent == null || child == null)
        return;

      if (child.xy1.x < parent.xy1.x) parent.xy1.x = child.xy1.x;
      if (child.xy1.y < parent.xy1.y) parent.xy1.y = child.xy1.y;
      if (child.xy2.x > parent.xy2.x) parent.xy2.x = child.xy2.x;
      if (child.xy2.y > parent.xy2.y) parent.xy2.y = child.xy2.y;
    }

    public static void orBoundBox(Pair parent, Point child)
    {
      if (parent == null || child == null)
        return;

      // An empty parent is seeded with the point as both corners, so a point at (-5, -5) gives a
      // box from (-5, -5) to (-5, -5) that does not reach back to the origin.
      if (parent.xy1.x == 0 && parent.xy1.y == 0 && parent.xy2.x == 0 && parent.xy2.y == 0)
      {
        parent.xy1.x = parent.xy2.x = child.x;
        parent.xy1.y = parent.xy2.y = child.y;
      }

      if (child.x < parent.xy1.x) parent.xy1.x = child.x;
      if (child.y < parent.xy1.y) parent.xy1.y = child.y;
      if (child.x > parent.xy2.x) parent.xy2.x = child.x;
      if (child.y > parent.xy2.y) parent.xy2.y = child.y;
    }

    public static void orBoundBox(Pair parent, int x, int y)
    {
      if (parent == null)
        return;

      // Same empty-box rule as the Point overload, for loose coordinates. Adding (0,0) to an empty
      // box leaves it all zero, so the next point seeds it again.
      if (parent.xy1.x == 0 && parent.xy1.y == 0 && parent.xy2.x == 0 && parent.xy2.y == 0)
      {
        parent.xy1.x = parent.xy2.x = x;
        parent.xy1.y = parent.xy2.y = y;
      }

      if (x < parent.xy1.x) parent.xy1.x = x;
      if (y < parent.xy1.y) parent.xy1.y = y;
      if (x > parent.xy2.x) parent.xy2.x = x;
      if (y > parent.xy2.y) parent.xy2.y = y;
    }

    /// <summary>
    /// Each axis is swapped independently, so the two points can come out recombined. (5,1) and
    /// (2,4) become (2,1) and (5,4), the lower-left and upper-right corners of the box they span.
    /// </summary>
    public static void orderPoints(Point pPoint1, Point pPoint2)
    {
      int temp;

      if (pPoint1.x > pPoint2.x)
      {
        temp = pPoint1.x;
        pPoint1.x = pPoint2.x;
        pPoint2.x = temp;
      }

      if (pPoint1.y > pPoint2.y)
      {
        temp = pPoint1.y;
        pPoint1.y = pPoint2.y;
        pPoint2.y = temp;
      }
    }

    /// <summary>
    /// Normalises a box in place so that xy1 holds the minimum and xy2 the maximum on each axis,
    /// which the orBoundBox overloads expect.
    /// </summary>
    public static void orderPair(Pair pPair)
    {
      int temp;

      if (pPair.xy1.x > pPair.xy2.x)
      {
        temp = pPair.xy1.x;
        pPair.xy1.x = pPair.xy2.x;
        pPair.xy2.x = temp;
      }

      if (pPair.xy1.y > pPair.xy2.y)
      {
        temp = pPair.xy1.y;
        pPair.xy1.y = pPair.xy2.y;
        pPair.xy2.y = temp;
      }
    }

    /// <summary>
    /// Variant on four loose coordinates: (10,0,0,5) becomes (0,0,10,5).
    /// </summary>
    public static void orderPair(ref int x1, ref int y1, ref int x2, ref int y2)
    {
      int temp;

      if (x1 > x2)
      {
        temp = x1;
        x1 = x2;
        x2 = temp;
      }

      if (y1 > y2)
      {
        temp = y1;
        y1 = y2;
        y2 = temp;
      }
    }

    /// <summary>
    /// Int32.TryParse with the current culture accepts surrounding spaces and a leading sign. "1.0"
    /// and numbers outside int range give false.
    /// </summary>
    public static bool isInteger(string Str)
    {
      if (Str == null) return false;

      int int1;

      bool result = Int32.TryParse(Str, out int1);

      return result;
    }

    /// <summary>
    /// double.TryParse uses the current culture, so whether ',' or '.' is the decimal mark depends
    /// on the machine's settings.
    /// </summary>
    public static bool isNumeric(string Str)
    {
      if (Str == null) return false;

      double dbl1;

      bool result = double.TryParse(Str, out dbl1);

      return result;
    }

    /// <summary>
    /// Tests four bands of half-width delta around the edges of a box whose corners must already be
    /// ordered. The bands extend across an edge but not past its ends. For box (0,0)-(10,10) and
    /// delta 2, (5,11) and (-1,5) are hits. (-1,-1) misses, because each band limits the other
    /// coordinate to 0..10, and (5,5) misses because it lies far from every edge.
    /// </summary>
    public static bool isPointOnBox(int x, int y, int delta, int x1, int y1, int x2, int y2)
    {
      if (x >= x1 && x <= x2 && y >= (y1 - delta) && y <= (y1 + delta)) return true;

      if (x >= x1 && x <= x2 && y >= (y2 - delta) && y <= (y2 + delta)) return true;

      if (x >= (x1 - delta) && x <= (x1 + delta) && y >= y1 && y <= y2) return true;

      if (x >= (x2 - delta) && x <= (x2 + delta) && y >= y1 && y <= y2) return true;

      return false;
    }

    //-------------------------------------
    // return true if x and y are 
    // on or inside the box denoted by pBox
    //-------------------------------------
    public static bool isPointInBox(int x, int y, Pair pBox)
    {
      int tx1, ty1, tx2, ty2;

      // Corners are reordered locally, so a box given as (10,10)-(0,0) behaves like (0,0)-(10,10)
      // and pBox itself is not changed.
      if (pBox.xy1.x < pBox.xy2.x)
      {
        tx1 = pBox.xy1.x;
        tx2 = pBox.xy2.x;
      }
      else
      {
        tx1 = pBox.xy2.x;
        tx2 = pBox.xy1.x;
      }

      if (pBox.xy1.y < pBox.xy2.y)
      {
        ty1 = pBox.xy1.y;
        ty2 = pBox.xy2.y;
      }
      else
      {
        ty1 = pBox.xy2.y;
        ty2 = pBox.xy1.y;
      }

      if (x >= tx1 && x <= tx2 && y >= ty1 && y <= ty2) return true;

      return false;
    }

    //-------------------------------------
    // return true if x and y are 
    //   strictly within the box denoted by pBox
    //-------------------------------------
    public static bool isPointInsideBox(int x, int y, Pair pBox)
    {
      int tx1, ty1, tx2, ty2;

      if (pBox.xy1.x < pBox.xy2.x)
      {
        tx1 = pBox.xy1.x;
        tx2 = pBox.xy2.x;
      }
      else
      {
        tx1 = pBox.xy2.x;
        tx2 = pBox.xy1.x;
      }

      if (pBox.xy1.y < pBox.xy2.y)
      {
        ty1 = pBox.xy1.y;
        ty2 = pBox.xy2.y;
      }
      else
      {
        ty1 = pBox.xy2.y;
        ty2 = pBox.xy1.y;
      }

      // Strict comparisons exclude the border. With box (0,0)-(10,10), (10,5) is inside for
      // isPointInBox but not here, and a box of zero width contains nothing.
      if (x > tx1 && x < tx2 && y > ty1 && y < ty2) return true;

      return false;
    }

    /// <summary>
    /// Only horizontal or vertical segments can match; a diagonal segment returns false. End points
    /// count, and a zero-length segment matches only its own point.
    /// </summary>
    public static bool isPointOnLine(int x, int y, int x1, int y1, int x2, int y2)
    {
      int tx1, tx2, ty1, ty2;

      if (x1 < x2)
      {
        tx1 = x1;
        tx2 = x2;
      }

      else
      {
        tx1 = x2;
        tx2 = x1;
      }

      if (y1 < y2)
      {
        ty1 = y1;
        ty2 = y2;
      }

      else
      {
        ty1 = y2;
        ty2 = y1;
      }

      if (x1 == x2 && x == x1)
      {
        if (y >= ty1 && y <= ty2) return true;
      }

      if (y1 == y2 && y == y1)
      {
        if (x >= tx1 && x <= tx2) return true;
      }

      return false;
    }

    //-------------------------------------------
    // find point on polygon such that pt is either on 
    // X- or Y- line of polygon ?    
    //
    //-------------------------------------------    
    public static dbPoints isPointOnPolygon(int x, int y, dbPolygon pPolygon)
    {
      int tx1, tx2, ty1, ty2;

      // Treats consecutive entries of lPoints as segments and returns the first point of the first
      // segment the point lies on, end points included. No segment from the last entry back to the
      // first is built here. Fewer than two points returns null, and diagonal segments never
      // match.
      for (int i1 = 0; i1 < pPolygon.lPoints.Count - 1; i1++)
      {
        dbPoints p1 = (dbPoints)pPolygon.lPoints[i1];
        dbPoints p2 = (dbPoints)pPolygon.lPoints[i1 + 1];

        int x1 = p1.xy.x;
        int y1 = p1.xy.y;
        int x2 = p2.xy.x;
        int y2 = p2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        if (x1 == x2 && x == x1)
        {
          if (y >= ty1 && y <= ty2) return p1;
        }

        if (y1 == y2 && y == y1)
        {
          if (x >= tx1 && x <= tx2) return p1;
        }
      }

      return null;
    }

    //-------------------------------------------
    // find point on polygon such that pt is either on 
    // X- or Y- line of a polygon segment. 
    // It can be an outline pt to support
    // pts created by APDV2 or similar
    // assumes polygon sides are parallel to X- or Y- lines 
    //-------------------------------------------    
    public static bool isPointBetweenPolygon(int x, int y, dbPolygon pPolygon, int delta)
    {
      int tx1, tx2, ty1, ty2;

      // Each axis-parallel segment gets a tolerance of delta across it but none along it, and its
      // end coordinates are excluded. For segment (10,0)-(10,20) and delta 2, (11,5) is a hit, but
      // (11,20) and (11,0) are not.
      for (int i1 = 0; i1 < pPolygon.lPoints.Count - 1; i1++)
      {
        dbPoints p1 = (dbPoints)pPolygon.lPoints[i1];
        dbPoints p2 = (dbPoints)pPolygon.lPoints[i1 + 1];

        int x1 = p1.xy.x;
        int y1 = p1.xy.y;
        int x2 = p2.xy.x;
        int y2 = p2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        if (x1 == x2)
        {
          // The widened x1 and x2 are loop locals only. tx1 and tx2 were taken before this, so the
          // horizontal test below still uses the segment's real extent.
          x1 = x1 - delta;
          x2 = x2 + delta;

          if (x >= x1 && x <= x2)
          {
            if (y > ty1 && y < ty2) return true;
          }
        }

        // Horizontal segments likewise accept y within delta.
        if (y1 == y2)
        {
          y1 = y1 - delta;
          y2 = y2 + delta;

          if (y >= y1 && y <= y2)
          {
            if (x > tx1 && x < tx2) return true;
          }
        }
      }

      return false;
    }

    //-------------------------------------------
    // find point on Path such that pt is either on 
    // X- or Y- line of a path segment. 
    // It can be an outline pt to support
    // pts created by APDV2 or similar
    // assumes path sides are parallel to X- or Y- lines 
    //-------------------------------------------    
    public static bool isPointBetweenPath(int x, int y, dbPath pPath, int delta)
    {
      // Same test as isPointBetweenPolygon, applied to a path's points. No segment joins the last
      // point back to the first.
      int tx1, tx2, ty1, ty2;

      for (int i1 = 0; i1 < pPath.lPoints.Count - 1; i1++)
      {
        dbPoints p1 = (dbPoints)pPath.lPoints[i1];
        dbPoints p2 = (dbPoints)pPath.lPoints[i1 + 1];

        int x1 = p1.xy.x;
        int y1 = p1.xy.y;
        int x2 = p2.xy.x;
        int y2 = p2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        if (x1 == x2)
        {
          x1 = x1 - delta;
          x2 = x2 + delta;

          if (x >= x1 && x <= x2)
          {
            if (y > ty1 && y < ty2) return true;
          }
        }

        if (y1 == y2)
        {
          y1 = y1 - delta;
          y2 = y2 + delta;

          if (y >= y1 && y <= y2)
          {
            if (x > tx1 && x < tx2) return true;
          }
        }
      }

      return false;
    }

    //-------------------------------------------
    // find point on path such that pt is either on 
    // X- or Y- line of path ?    
    // return the first point of that segment
    //-------------------------------------------    
    public static dbPoints isPointOnPath(int x, int y, dbPath pPath)
    {
      // Exact hit on an axis-parallel segment, end points included. The result is the first point
      // of the matching segment, or null when the path has fewer than two points or nothing
      // matches.
      int tx1, tx2, ty1, ty2;

      for (int i1 = 0; i1 < pPath.lPoints.Count - 1; i1++)
      {
        dbPoints p1 = (dbPoints)pPath.lPoints[i1];
        dbPoints p2 = (dbPoints)pPath.lPoints[i1 + 1];

        int x1 = p1.xy.x;
        int y1 = p1.xy.y;
        int x2 = p2.xy.x;
        int y2 = p2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        if (x1 == x2 && x == x1)
        {
          if (y >= ty1 && y <= ty2) return p1;
        }

        if (y1 == y2 && y == y1)
        {
          if (x >= tx1 && x <= tx2) return p1;
        }
      }

      return null;
    }

    //-------------------------------------------
    // find point on Path such that pt is either on 
    // X- or Y- line of Path ?    
    //-------------------------------------------    
    public static dbPoints isPointOnPath(int x, int y, dbPath pPath, int delta)
    {
      int tx1, tx2, ty1, ty2;

      for (int i1 = 0; i1 < pPath.lPoints.Count - 1; i1++)
      {
        dbPoints p1 = (dbPoints)pPath.lPoints[i1];
        dbPoints p2 = (dbPoints)pPath.lPoints[i1 + 1];

        int x1 = p1.xy.x;
        int y1 = p1.xy.y;
        int x2 = p2.xy.x;
        int y2 = p2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        // Here delta widens only across the segment: since x1 equals x2, the band runs from
        // x1-delta to x1+delta. Along the segment, end points are included but not extended.
        // Example: segment (0,0)-(0,10) with delta 3 and point (2,10) returns the segment's first
        // point.
        if (x1 == x2 && x >= (x1 - delta) && x <= (x2 + delta))
        {
          if (y >= ty1 && y <= ty2) return p1;
        }

        if (y1 == y2 && y >= (y1 - delta) && y <= (y2 + delta))
        {
          if (x >= tx1 && x <= tx2) return p1;
        }
      }

      return null;
    }

    //-------------------------------------------
    // return true if point x,y is on polygon line
    // return point xsnap, ysnap on polygon lines
    //-------------------------------------------    
    public static bool isPointBetweenPolygonLine(int x, int y, dbPolygon pPolygon, int delta, ref int xsnap, ref int ysnap)
    {
      int tx1, tx2, ty1, ty2;

      for (int i1 = 0; i1 < pPolygon.lPoints.Count - 1; i1++)
      {
        dbPoints p1 = (dbPoints)pPolygon.lPoints[i1];
        dbPoints p2 = (dbPoints)pPolygon.lPoints[i1 + 1];

        int x1 = p1.xy.x;
        int y1 = p1.xy.y;
        int x2 = p2.xy.x;
        int y2 = p2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        if (x1 == x2)
        {
          // save the x
          int tempx = x1;

          x1 = x1 - delta;
          x2 = x2 + delta;

          if (x >= x1 && x <= x2)
          {
            if (y > ty1 && y < ty2)
            {
              // The snap projects onto the segment: for vertical segment (10,0)-(10,20) and delta
              // 3, the point (12,7) snaps to (10,7). xsnap and ysnap are left untouched when
              // nothing matches.
              xsnap = tempx;
              ysnap = y;
              return true;
            }
          }
        }

        if (y1 == y2)
        {
          // save the y
          int tempy = y1;

          y1 = y1 - delta;
          y2 = y2 + delta;

          if (y >= y1 && y <= y2)
          {
            if (x > tx1 && x < tx2)
            {
              xsnap = x;
              ysnap = tempy;
              return true;
            }
          }
        }
      }

      return false;
    }

    //-------------------------------------------
    // return the points the polygon segment that 
    //  x,y is on. It assumes the polygon line 
    //    is horizontal or vertical
    //-------------------------------------------    
    public static bool rtnPointsBetweenPolygonLine(int x, int y, dbPolygon pPolygon, ref dbPoints pPoints1, ref dbPoints pPoints2)
    {
      int tx1, tx2, ty1, ty2;

      for (int i1 = 0; i1 < pPolygon.lPoints.Count - 1; i1++)
      {
        // The ref outputs are overwritten on every pass, so after a false return they hold the
        // last pair examined, or their incoming values if the polygon has fewer than two points.
        // Read them only when the method returns true.
        pPoints1 = (dbPoints)pPolygon.lPoints[i1];
        pPoints2 = (dbPoints)pPolygon.lPoints[i1 + 1];

        int x1 = pPoints1.xy.x;
        int y1 = pPoints1.xy.y;
        int x2 = pPoints2.xy.x;
        int y2 = pPoints2.xy.y;

        if (x1 < x2)
        {
          tx1 = x1;
          tx2 = x2;
        }

        else
        {
          tx1 = x2;
          tx2 = x1;
        }

        if (y1 < y2)
        {
          ty1 = y1;
          ty2 = y2;
        }

        else
        {
          ty1 = y2;
          ty2 = y1;
        }

        // Exact on-line test with end points excluded, so a point sitting on a vertex returns
        // false unless it lies strictly inside some other segment.
        if (x1 == x2 && x == x1)
        {
          if (y > ty1 && y < ty2) return true;
        }

        if (y1 == y2 && y == y1)
        {
          if (x > tx1 && x < tx2) return true;
        }
      }

      return false;
    }

    //-------------------------------------------
    // return true if x and y are close to line
    //-------------------------------------------
    public static bool isPointNearLine(int x, int y, int x1, int y1, int x2, int y2, int delta)
    {
      int tx1, tx2, ty1, ty2;

      if (x1 < x2)
      {
        tx1 = x1;
        tx2 = x2;
      }

      else
      {
        tx1 = x2;
        tx2 = x1;
      }

      if (y1 < y2)
      {
        ty1 = y1;
        ty2 = y2;
      }

      else
      {
        ty1 = y2;
        ty2 = y1;
      }

      // The segment's bounding box is grown by delta on every side, so the tolerance also reaches
      // delta beyond each end. For segment (0,0)-(10,0) and delta 2, (12,1) is near but (13,0) is
      // not. Diagonal segments never match.
      Pair box = new Pair();

      box.xy1.x = tx1 - delta;
      box.xy1.y = ty1 - delta;
      box.xy2.x = tx2 + delta;
      box.xy2.y = ty2 + delta;


      if (x1 == x2 && box.xy1.x <= x && box.xy2.x >= x)
      {
        if (box.xy1.y <= y && box.xy2.y >= y)
        {
          return true;
        }
      }

      if (y1 == y2 && box.xy1.y <= y && box.xy2.y >= y)
      {
        if (box.xy1.x <= x && box.xy2.x >= x)
        {
          return true;
        }
      }

      return false;
    }

    //-----------------------------
    // return true if x and y is
    //  within the delta of x1,y1
    //-----------------------------
    public static bool isPointNearCorner(int x, int y, int x1, int y1, int delta)
    {
      // The test area is a square, not a circle, of half-side delta. With corner (0,0) and delta
      // 5, (5,5) counts even though it lies about 7.07 away.
      Pair pCBox = new Pair();

      pCBox.xy1.x = x1 - delta;
      pCBox.xy1.y = y1 - delta;

      pCBox.xy2.x = x1 + delta;
      pCBox.xy2.y = y1 + delta;

      if (pCBox.xy1.x <= x && pCBox.xy2.x >= x)
      {
        if (pCBox.xy1.y <= y && pCBox.xy2.y >= y)
        {
          return true;
        }
      }

      return false;
    }

    public static double stringToDouble(string num)
    {
      if (num == null) return 0;

      bool neg = false;

      string num1 = num;

      // All leading '+' are removed first, then all leading '-', and one or more '-' give a
      // negative result. "+5" gives 5, "--5" gives -5 and "+-2.5" gives -2.5.
      if (num1.StartsWith("+"))
      {
        num1 = num1.TrimStart('+');
      }

      if (num1.StartsWith("-"))
      {
        num1 = num1.TrimStart('-');
        neg = true;
      }

      if (!isNumeric(num1)) return 0;

      double d1 = Convert.ToDouble(num1);

      if (neg) d1 = -d1;

      return d1;
    }

    //-------------------------------------------
    //  check if x,y point is inside circle in box
    //-------------------------------------------
    public static bool isPointInsideCircle(int x, int y, Pair box)
    {
      // The radius is half the Util.DX result for box, truncated to an integer and made
      // non-negative, so 7 gives 3. The point's offsets from Util.centerCircle go to
      // Mathematic.getHypotenusRightTriangle, and that result is truncated. A point whose
      // truncated value equals the radius still counts as inside.
      int diametr = Util.DX(box);
      int radius = Math.Abs(diametr / 2);

      Point pCenter = Util.centerCircle(box);

      int dx = Math.Abs(x - pCenter.x);
      int dy = Math.Abs(y - pCenter.y);

      int hpValue = (int)Mathematic.getHypotenusRightTriangle(dx, dy);

      if (hpValue > radius)
        return false;

      return true;

    }

    /// <summary>
    /// Tests only the segment's bounding box grown by delta on each side. For (0,0)-(10,10) and
    /// delta 1, (9,1) returns true, as does any other point of the box from (-1,-1) to (11,11).
    /// </summary>
    public static bool isPointOnLineDelta(int x, int y, int x1, int y1, int x2, int y2, int delta)
    {
      int tx1, tx2, ty1, ty2;

      if (x1 < x2)
      {
        tx1 = x1 - delta;
        tx2 = x2 + delta;
      }

      else
      {
        tx1 = x2 - delta;
        tx2 = x1 + delta;
      }

      if (y1 < y2)
      {
        ty1 = y1 - delta;
        ty2 = y2 + delta;
      }

      else
      {
        ty1 = y2 - delta;
        ty2 = y1 + delta;
      }

      if (x >= tx1 && y >= ty1 && x <= tx2 && y <= ty2) return true;

      return false;
    }

    /// <summary>
    /// Same as isPointOnLine but with end points excluded, so a zero-length segment never matches.
    /// </summary>
    public static bool isPointBetweenLine(int x, int y, int x1, int y1, int x2, int y2)
    {
      int tx1, tx2, ty1, ty2;

      if (x1 < x2)
      {
        tx1 = x1;
        tx2 = x2;
      }

      else
      {
        tx1 = x2;
        tx2 = x1;
      }

      if (y1 < y2)
      {
        ty1 = y1;
        ty2 = y2;
      }

      else
      {
        ty1 = y2;
        ty2 = y1;
      }

      if (x1 == x2 && x == x1)
      {
        if (y > ty1 && y < ty2) return true;
      }

      if (y1 == y2 && y == y1)
      {
        if (x > tx1 && x < tx2) return true;
      }

      return false;
    }

    public static dbPoints isPointOnEndPath(int x, int y, dbPath pPath)
    {
      if (pPath.lPoints.Count == 0) return null;

      // Every entry of lPoints is tested, not only the first and last. The first exact match in
      // list order is returned, or null if none matches.
      for (int i1 = 0; i1 < pPath.lPoints.Count; i1++)
      {
        dbPoints pTempPoint = (dbPoints)pPath.lPoints[i1];

        if ((pTempPoint.xy.x == x) && (pTempPoint.xy.y == y))
        {
          return pTempPoint;
        }
      }

      return null;
    }

    //-------------------------------------------
    // return point on lPoints that are 
    // within delta of x1, y1
    //-------------------------------------------
    public static dbPoints isPointOnEndPath(int x, int y, dbPath pPath, int delta)
    {
      if (pPath.lPoints.Count == 0) return null;

      // Uses a square tolerance around (x, y): with delta 2, a stored point at (x+2, y-2) matches.
      // Points are tested in list order, so when several lie within delta the earliest one is
      // returned, not the nearest.
      for (int i1 = 0; i1 < pPath.lPoints.Count; i1++)
      {
        dbPoints pTempPoint = (dbPoints)pPath.lPoints[i1];

        if ((pTempPoint.xy.x >= x - delta) && (pTempPoint.xy.x <= x + delta))
        {
          if ((pTempPoint.xy.y >= y - delta) && (pTempPoint.xy.y <= y + delta))
          {
            return pTempPoint;
          }
        }
      }

      return null;
    }

  }	// end class Extract
}	// end namespace Builder.Base
