/*
 * Integer snapping helpers for coordinates. roundGrid and roundGridDown snap to half of a grid
 * size the caller passes in; the other methods snap to the static GRID or to fixed steps of 10,
 * 100, 50 and 5.
 */
using System;

namespace Builder.Base.Utils
{
    public class Grid
    {
        /// <summary>
        /// GRID is a public static field shared by every caller, so changing it changes what round
        /// returns everywhere.
        /// </summary>
        public static int GRID = 100;

        /// <summary>
        /// Snaps to multiples of mid = GRID / 2, moving away from zero once the remainder reaches
        /// mid / 2. With GRID 100, 120 gives 100, 125 and 130 give 150, and -130 gives -150. A GRID
        /// of 0 or 1 returns num unchanged. The parameter hides the static GRID field.
        /// </summary>
        public static int roundGrid(int num, int GRID)
        {
            if (GRID == 0)
            {
                return (num);
            }
            int mid = GRID / 2;
            if (mid == 0)
            {
                return (num);
            }
            int mod = num % mid;
            int amid = mid / 2;
            if (num > 0)
            {
                if (mod < amid)
                {
                    return (num - mod);
                }
                return (num + (mid - mod));
            }
            if (mod > -amid)
            {
                return (num - mod);
            }
            return (num - (mid + mod));
        }
        /// <summary>
        /// Same snap, but the remainder must exceed mid / 2 to move away from zero. With GRID 100,
        /// the tie 125 gives 100 and -125 gives -100, where roundGrid gives 150 and -150.
        /// </summary>
        public static int roundGridDown(int num, int GRID)
        {
            if (GRID == 0)
            {
                return (num);
            }
            int mid = GRID / 2;
            if (mid == 0)
            {
                return (num);
            }
            int mod = num % mid;
            int amid = mid / 2;
            if (num > 0)
            {
                if (mod > amid)
                {
                    return (num + (mid - mod));
                }
                return (num - mod);
            }
            if (mod < -amid)
            {
                return (num - (mid + mod));
            }
            return (num - mod);
        }

        /// <summary>
        /// Uses the static GRID and rounds ties away from zero: 150 gives 200 and -150 gives -200.
        /// </summary>
        public static int round(int num)
        {
            int GRIDmod = num % GRID;
            int GRIDmid = GRID / 2;
            if (num > 0)
            {
                if (GRIDmod < GRIDmid)
                {
                    return (num - GRIDmod);
                }
                return (num + (GRID - GRIDmod));
            }
            if (GRIDmod > -GRIDmid)
            {
                    return (num - GRIDmod);
            }
            return (num - (GRID + GRIDmod));
        }

        public static int round10(int num)
        {
            int Pmod = num % 10;
            if (num > 0)
            {
                if (Pmod < 5)
                {
                    return (num - Pmod);
                }
                return (num + (10 - Pmod));
            }
            if (Pmod > -5)
            {
                return (num - Pmod);
            }
            return (num - (10 + Pmod));
        }
        /// <summary>
        /// Math.Floor rounds toward negative infinity, so -150 gives -200 here, while roundUp100
        /// gives -100.
        /// </summary>
        public static int roundDown100(int num)
        {
            double rtn_dbl = (double)num / 100;
            rtn_dbl = Math.Floor(rtn_dbl);
            rtn_dbl = rtn_dbl * 100;
            return((int)rtn_dbl);
        }
        public static int roundUp100(int num)
        {
            double rtn_dbl = (double)num / 100;
            rtn_dbl = Math.Ceiling(rtn_dbl);
            rtn_dbl = rtn_dbl * 100;
            return((int)rtn_dbl);
        }

        /// <summary>
        /// Math.Round rounds half to even by default, so 25 gives 0 and 75 gives 100.
        /// </summary>
        public static int round50(int num)
        {
            double rtn_dbl = (double)num / 50;
            rtn_dbl = Math.Round(rtn_dbl);
            rtn_dbl = rtn_dbl * 50;
            return((int)rtn_dbl);
        }
        /// <summary>
        /// Remainders of 3 or 4 round away from zero: 12 gives 10, 13 gives 15, and -13 gives -15.
        /// </summary>
        public static int round05(int num)
        {
            int Pmod = num % 5;
            if (num > 0)
            {
                if (Pmod < 3)
                {
                    return (num - Pmod);
                }
                return (num + (5 - Pmod));
            }
            if (Pmod > -3)
            {
                return (num - Pmod);
            }
            return (num - (5 + Pmod));
        }
    }
}
