/*
 * Geometry helpers working on integer drawing coordinates and doubles. rtnQuadrand classifies the
 * direction from a centre to a point into codes 1 to 8, with y growing toward North.
 * rtnSlopeDegrees over Points uses those codes to give a full 0 to 360 degree angle, while the
 * dbPoints slope methods keep the raw Atan range. Other members convert angles, measure distances,
 * place points on circles from a box or a centre and radius, rotate a point about the origin, and
 * test whether two segments cross.
 */
using System;

using Builder.Base.db;

namespace Builder.Base.Utils
{
    public class Mathematic
    {
        /// <summary>
        /// Sum of absolute coordinate differences: (0,0) to (3,-4) gives 7.
        /// </summary>
        public static int manhatten(int x1, int y1, int x2, int y2)
        {
            int dx = (int)Math.Abs(x2 - x1);
            int dy = (int)Math.Abs(y2 - y1);
            return(dx + dy);
        }

        /// <summary>
        /// Returns the other leg from leg a and hypotenuse z. When |a| exceeds |z|, Math.Sqrt of a
        /// negative number gives NaN.
        /// </summary>
        public static double getSideRightTriangle(double a, double z)
        {
            double b = Math.Sqrt(z * z - a * a);
            return (b);
        }
        public static double getHypotenusRightTriangle(double a, double b)
        {
            double c = Math.Sqrt(a * a + b * b); ;
            return (c);
        }
        /// <summary>
        /// Length of the diagonal from three components; for example, (1,2,2) gives 3.
        /// </summary>
        public static double getHypotenusRightTriangle(double a, double b, double c)
        {
            double e = Math.Sqrt(a * a + b * b + c * c);
            return (e);
        }

        public static double radians2Degrees(double radians)
        {
            double degrees = radians * 180 / Math.PI;
            return (degrees);
        }
        public static double degrees2Radians(double degrees)
        {
            double radians = Math.PI * degrees / 180;
            return (radians);
        }

        /// <summary>
        /// Codes 1 to 4 are the open quadrants counted anticlockwise from +x,+y, and 5, 6, 7 and 8
        /// are the +x, +y, -x and -y axis directions. Equal points fall to the final else and
        /// return 8.
        /// </summary>
        public static int rtnQuadrand(Point ctr, Point pt)
        {
            int deltaX = pt.x - ctr.x;
            int deltaY = pt.y - ctr.y;
            if (deltaX > 0)
            {
                if (deltaY > 0)
                {
                    return (1); // 1st-quadrand
                }
                else if (deltaY < 0)
                {
                    return (4);  // 4th -quadrand
                }
                else
                {
                    return (5); //East
                }
            }
            else if (deltaX < 0)
            {
                if (deltaY > 0)
                {
                    return (2); // 2nd quadrand
                }
                else if (deltaY < 0)
                {
                    return (3); // 3rd quadrand
                }
                else
                {
                    return (7);
                }
            }
            else // deltaX == 0
            {
                if (deltaY > 0)
                {
                    return (6); //North
                }
                else
                {
                    return (8); //South
                }
            }
        }
        /// <summary>
        /// A vertical segment returns positive infinity.
        /// </summary>
        public static double rtnSlope(dbPoints pPt1, dbPoints pPt2)
        {
            int x1 = pPt1.xy.x;
            int y1 = pPt1.xy.y;

            int x2 = pPt2.xy.x;
            int y2 = pPt2.xy.y;

            // Identical points also take the vertical branch.
            if ((x2 - x1) != 0)
            {
                double dy = (double)(y2 - y1);
                double dx = (double)(x2 - x1);
                double rslt = dy / dx;
                return (rslt);
            }
            else
            {
                return (double.PositiveInfinity);
            }
        }
        /// <summary>
        /// Atan returns only -90 to 90 degrees (in radians), so opposite directions share a value.
        /// (0,0) to (1,1) and (0,0) to (-1,-1) both give π/4, and any vertical pair, up or down,
        /// gives π/2.
        /// </summary>
        public static double rtnSlopeRadians(dbPoints pPt1, dbPoints pPt2)
        {
            int x1 = pPt1.xy.x;
            int y1 = pPt1.xy.y;

            int x2 = pPt2.xy.x;
            int y2 = pPt2.xy.y;

            if ((x2 - x1) != 0)
            {
                double dy = (double)(y2 - y1);
                double dx = (double)(x2 - x1);
                double rslt = dy / dx;

                double radians = Math.Atan(rslt);
                double degree = Mathematic.radians2Degrees(radians);

                return (radians);
            }
            else
            {
                double radians = Mathematic.degrees2Radians(90f);
                return (radians);
            }
        }
        /// <summary>
        /// Point overload of the same computation, with the same folded range.
        /// </summary>
        public static double rtnSlopeRadians(Point pPt1, Point pPt2)
        {
            int x1 = pPt1.x;
            int y1 = pPt1.y;

            int x2 = pPt2.x;
            int y2 = pPt2.y;

            if ((x2 - x1) != 0)
            {
                double dy = (double)(y2 - y1);
                double dx = (double)(x2 - x1);
                double rslt = dy / dx;

                double radians = Math.Atan(rslt);
                double degree = Mathematic.radians2Degrees(radians);

                return (radians);
            }
            else
            {
                double radians = Mathematic.degrees2Radians(90f);
                return (radians);
            }
        }
        /// <summary>
        /// Non-vertical pairs give degrees strictly between -90 and 90 from Atan. Vertical pairs
        /// give 90 when the second point is higher and 270 otherwise, including identical points.
        /// </summary>
        public static double rtnSlopeDegrees(dbPoints pPt1, dbPoints pPt2)
        {
            int x1 = pPt1.xy.x;
            int y1 = pPt1.xy.y;

            int x2 = pPt2.xy.x;
            int y2 = pPt2.xy.y;

            if ((x2 - x1) != 0)
            {
                double dy = (double)(y2 - y1);
                double dx = (double)(x2 - x1);
                double rslt = dy / dx;

                double radians = Math.Atan(rslt);
                double degree = Mathematic.radians2Degrees(radians);

                return (degree);
            }
            else
            {
                double dy = (double)(y2 - y1);
                if (dy > 0)
                {
                    return (90f);
                }
                else
                {
                    return (270f);
                }
            }
        }

        /// <summary>
        /// Returns an angle in [0, 360) from pPt1 toward pPt2, fixing the axis directions and
        /// correcting quadrants from Atan. For example, (-1,1) gives atan(-1) = -45, plus 180 =
        /// 135; (-1,-1) gives 45 + 180 = 225; and (1,-1) gives -45 + 180 + 180 = 315. Equal points
        /// yield 270 through code 8.
        /// </summary>
        public static double rtnSlopeDegrees(Point pPt1, Point pPt2)
        {
            int q = Mathematic.rtnQuadrand(pPt1, pPt2);

            switch (q)
            {
                case (5): // East
                {
                    return(0);
                }
                case (6): // North
                {
                    return(90);
                }
                case (7): // West
                {
                    return(180);
                }
                case (8): // South
                {
                    return(270);
                }
                case (1): // NE
                case (2):
                {
                    double dy = (double)(pPt2.y - pPt1.y);
                    double dx = (double)(pPt2.x - pPt1.x);
                    double rslt = dy / dx;

                    double radians = Math.Atan(rslt);
                    double degree = Mathematic.radians2Degrees(radians);
                    if (degree < 0)
                    {
                        degree = 180 + degree;
                    }

                    return (degree);
                }
                case (3): //SW
                case (4):
                {
                    double dy = (double)(pPt2.y - pPt1.y);
                    double dx = (double)(pPt2.x - pPt1.x);
                    double rslt = dy / dx;

                    double radians = Math.Atan(rslt);
                    double degree = Mathematic.radians2Degrees(radians);
                    if (degree < 0)
                    {
                        degree = 180 + degree;
                    }

                    return (degree + 180);
                }
            }
            return(0);
        }
        /// <summary>
        /// Only the box width sets the radius (half of DX), and the height is ignored. angle is in
        /// degrees from +x toward +y, and the result is truncated toward zero: a box from (-10,-10)
        /// to (10,10) at angle 45 gives (7,7) from 7.07.
        /// </summary>
        public static Point rtnPointOnCircle(Pair box, int angle)
        {
            Point cntr = Mathematic.center(box);
            int radius = DX(box) / 2;
            double radians = Mathematic.degrees2Radians((double)angle);
            int x = (int)((double)cntr.x + (double)radius * Math.Cos(radians));
            int y = (int)((double)cntr.y + (double)radius * Math.Sin(radians));

            Point pt = new Point();
            pt.x = x;
            pt.y = y;

            return (pt);
        }
        /// <summary>
        /// Signed width xy2.x - xy1.x, which is negative when the corners are not ordered on x.
        /// </summary>
        public static int DX(Pair box)
        {
            int dx = box.xy2.x - box.xy1.x;
            int dy = box.xy2.y - box.xy1.y;
            return (dx);
        }
        /// <summary>
        /// Midpoint using integer division that truncates toward zero: x from 0 to 5 gives 2, and
        /// from 0 to -5 gives -2.
        /// </summary>
        public static Point center(Pair box)
        {
            Point pt = new Point();
            pt.x = (box.xy2.x - box.xy1.x) / 2 + box.xy1.x;
            pt.y = (box.xy2.y - box.xy1.y) / 2 + box.xy1.y;
            return (pt);
        }
        /// <summary>
        /// Same as the box overload, but with an explicit centre and radius.
        /// </summary>
        public static Point rtnPointOnCircle(Point cntr, int radius, int angle)
        {
            double radians = Mathematic.degrees2Radians((double)angle);
            int x = (int)((double)cntr.x + (double)radius * Math.Cos(radians));
            int y = (int)((double)cntr.y + (double)radius * Math.Sin(radians));

            Point pt = new Point();
            pt.x = x;
            pt.y = y;

            return (pt);
        }

        /// <summary>
        /// Rotates (x,y) about the origin by deg degrees from +x toward +y and writes the rounded
        /// result to xx_p and yy_p. Each quadrant branch rebuilds the point's full polar angle from
        /// Atan, adding 180 in quadrants 2 and 3 and 360 in quadrant 4. It then adds deg and
        /// subtracts 360 once if the total is above 360. For example, (10,0) by 90 is in quadrant 1
        /// with angle 0, becomes 90, and rounds to (0,10).
        /// </summary>
        public static void transformXY(int x, int y, double deg, ref int xx_p, ref int yy_p)
        {
            // The four tests are disjoint, so at most one sets q. The positive x axis counts as
            // quadrant 1, positive y as 2, negative x as 3 and negative y as 4. The origin keeps q
            // 0 and is copied unchanged.
            int q = 0;
            if ((x > 0) && (y >= 0))
            {
                q = 1;
            }
            if ((x <= 0) && (y > 0))
            {
                q = 2;
            }
            if ((x < 0) && (y <= 0))
            {
                q = 3;
            }
            if ((x >= 0) && (y < 0))
            {
                q = 4;
            }

            switch (q)
            {
                case (0):
                {
                    xx_p = x;
                    yy_p = y;
                    break;
                }
                case (1):
                {
                    double rslt = (double)y / (double) x;
                    double rslt1 = Math.Atan(rslt);
                    // Multiplying by 57.2957796 turns the Atan result from radians into degrees,
                    // and dividing by it later turns the new angle back before Cos and Sin.
                    double rslt2 = rslt1 * 57.2957796;
                    double h = Math.Sqrt(Math.Pow((double)x, 2) + Math.Pow((double)y, 2));
                    rslt2 = rslt2 + deg;
                    if (rslt2 > 360)
                    {
                        rslt2 = rslt2 - 360;
                    }
                    double newRad = rslt2 / 57.2957796;
                    double newX = h * Math.Cos(newRad);
                    double newY = h * Math.Sin(newRad);
                    // Rounding to the nearest integer absorbs tiny floating results, such as a
                    // cosine of 90 degrees that is not exactly zero.
                    int x1 = (int)Math.Round(newX);
                    int y1 = (int)Math.Round(newY);
                    xx_p = x1;
                    yy_p = y1;
                    break;
                }
                case (2):
                {
                    // On the +y axis x is 0 and y/x is infinity, so the angle is taken as -90,
                    // which plus 180 gives 90.
                    double rslt = (double)y / (double) x;
                    double rslt1 = x == 0 ? -Math.PI / 2 : Math.Atan(rslt);
                    double rslt2 = rslt1 * 57.2957796;
                    double h = Math.Sqrt(Math.Pow((double)x, 2) + Math.Pow((double)y, 2));
                    rslt2 = 180 + rslt2 + deg;
                    if (rslt2 > 360)
                    {
                        rslt2 = rslt2 - 360;
                    }
                    double newRad = rslt2 / 57.2957796;
                    double newX = h * Math.Cos(newRad);
                    double newY = h * Math.Sin(newRad);
                    int x1 = (int)Math.Round(newX);
                    int y1 = (int)Math.Round(newY);
                    xx_p = x1;
                    yy_p = y1;
                    break;
                }

                case (3):
                {
                    double rslt = (double)y / (double) x;
                    double rslt1 = Math.Atan(rslt);
                    double rslt2 = rslt1 * 57.2957796;
                    double h = Math.Sqrt(Math.Pow((double)x, 2) + Math.Pow((double)y, 2));
                    rslt2 = rslt2 + deg + 180;
                    if (rslt2 > 360)
                    {
                        rslt2 = rslt2 - 360;
                    }
                    double newRad = rslt2 / 57.2957796;
                    double newX = h * Math.Cos(newRad);
                    double newY = h * Math.Sin(newRad);
                    int x1 = (int)Math.Round(newX);
                    int y1 = (int)Math.Round(newY);
                    xx_p = x1;
                    yy_p = y1;
                    break;
                }
                case (4):
                {
                    double rslt = (double)y / (double) x;
                    // On the negative y axis, y/x is negative infinity and Atan gives -90 degrees,
                    // so 360 + (-90) = 270 with no special case.
                    double rslt1 = Math.Atan(rslt);
                    double rslt2 = rslt1 * 57.2957796;
                    double h = Math.Sqrt(Math.Pow((double)x, 2) + Math.Pow((double)y, 2));
                    rslt2 = 360 + rslt2 + deg;
                    if (rslt2 > 360)
                    {
                        rslt2 = rslt2 - 360;
                    }
                    double newRad = rslt2 / 57.2957796;
                    double newX = h * Math.Cos(newRad);
                    double newY = h * Math.Sin(newRad);
                    int x1 = (int)Math.Round(newX);
                    int y1 = (int)Math.Round(newY);
                    xx_p = x1;
                    yy_p = y1;
                    break;
                }
            }
        }
        /// <summary>
        /// Euclidean distance truncated to int: (0,0) to (1,1) gives 1 from 1.414.
        /// </summary>
        public static int lengthLineBetween2Points(dbPoints xy1, dbPoints xy2)
        {
            double x1a = (double)xy1.xy.x;
            double y1a = (double)xy1.xy.y;
            double x1b = (double)xy2.xy.x;
            double y1b = (double)xy2.xy.y;

            double dx = x1b - x1a;
            double dy = y1b - y1a;
            double hyp = Math.Sqrt(dx * dx + dy * dy);
            return ((int)hyp);
        }

        /// <summary>
        /// Tests whether segment (x1,y1)-(x2,y2) meets (u1,v1)-(u2,v2). If the first segment is
        /// vertical, the second must span its x and meet it within its y range.
        /// </summary>
        public static bool doPathsCross(double x1, double y1, double x2, double y2, double u1, double v1, double u2, double v2)
        {
            double square_of_slope;
            double lenx = x2 - x1;
            if (lenx == 0) /* vertical line */
            {
                // The second segment's y at x1; NaN or infinite when it is vertical too.
                double Yv = v1 + (v2 - v1) * (x1 - u1) / (u2 - u1);
                // The two tests accept the second segment running left to right or right to left
                // across x1. The product test then requires Yv to lie between y1 and y2.
                if ((u1 <= x1) && (u2 >= x1) && (y1 - Yv) * (Yv - y2) >= 0)
                {
                    return (true);
                }
                if ((u1 >= x1) && (u2 <= x1) && (y1 - Yv) * (Yv - y2) >= 0)
                {
                    return (true);
                }
                return (false);
            }
            // Both segments become lines y = slope * x + intercept, and Xp is where those lines
            // meet. A vertical second segment gets a tiny run so its slope stays finite.
            square_of_slope = (y2 - y1) / (lenx);

            double slopeLen = u2 - u1;
            if (slopeLen == 0)
            {
                slopeLen = 0.0000001;
            }
            double CrossLineSlope = (v2 - v1) / slopeLen;
            double intercept = y1 - square_of_slope * x1;
            double CrossLineIntercept = v1 - CrossLineSlope * u1;
            // Parallel lines give a zero denominator, so Xp is infinite or NaN and fails the range
            // test below.
            double Xp = -(intercept - CrossLineIntercept) / (square_of_slope - CrossLineSlope);
            // The tiny run leaves Xp just off a vertical second segment; it meets it at u1.
            if (u2 == u1)
            {
                Xp = u1;
            }
            double Yp = intercept + square_of_slope * Xp;

            // (a - p) * (p - b) >= 0 holds exactly when p lies between a and b inclusive, in
            // either order, and all four tests must hold. For example, (0,0)-(10,10) against
            // (0,10)-(10,0) has slopes 1 and -1 and intercepts 0 and 10, so Xp = 10 / 2 = 5 and Yp
            // = 5, giving true.
            if ((x1 - Xp) * (Xp - x2) >= 0 && (u1 - Xp) * (Xp - u2) >= 0 && (y1 - Yp) * (Yp - y2) >= 0 && (v1 - Yp) * (Yp - v2) >= 0)
            {
                    return (true);
            }
            return (false);
        }
        /// <summary>
        /// Same test, but a vertical first segment is also handled by the tiny-run slope, with the
        /// meeting point taken on the vertical segment itself. The intersection is written out even
        /// when the result is false.
        /// </summary>
        public static bool doPathsCross(double x1, double y1, double x2, double y2, double u1, double v1, double u2, double v2, ref double rtnx, ref double rtny)
        {
            double square_of_slope;
            double lenx = x2 - x1;
            if (lenx == 0)
            {
                lenx = 0.0000001;
            }
            square_of_slope = (y2 - y1) / (lenx);

            double slopeLen = u2 - u1;
            if (slopeLen == 0)
            {
                slopeLen = 0.0000001;
            }
            double CrossLineSlope = (v2 - v1) / slopeLen;
            double intercept = y1 - square_of_slope * x1;
            double CrossLineIntercept = v1 - CrossLineSlope * u1;
            double Xp = -(intercept - CrossLineIntercept) / (square_of_slope - CrossLineSlope);
            // When only the second segment is vertical, the meeting x is that segment's own x.
            if (u2 == u1 && x2 != x1)
            {
                Xp = u1;
            }
            // When only the first segment is vertical, the meeting x is x1. Yp below then comes
            // from the second line, because the first line's slope was built on the tiny run.
            if (x2 == x1 && u2 != u1)
            {
                Xp = x1;
            }
            double Yp = x2 == x1 ? CrossLineIntercept + CrossLineSlope * Xp : intercept + square_of_slope * Xp;

            rtnx = Xp;
            rtny = Yp;

            if ((x1 - Xp) * (Xp - x2) >= 0 && (u1 - Xp) * (Xp - u2) >= 0 && (y1 - Yp) * (Yp - y2) >= 0 && (v1 - Yp) * (Yp - v2) >= 0)
            {
                    return (true);
            }
            return (false);
        }
     }
}
