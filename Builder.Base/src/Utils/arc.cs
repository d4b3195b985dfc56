/*
 * Geometry for arcs held in integer coordinates, worked in both directions. calculateArc fits a
 * circle through three points by intersecting the perpendicular bisectors of the chords L1L2 and
 * L2L3. It writes the centre, the square around the whole circle, the box around the three points
 * and the angles of L1 and L3 in whole degrees into the objects it is given, and returns false
 * when the points lie on one line. calculate3PointArc goes the other way: from an arc's box and
 * its start and stop angles it places three points on the ellipse inscribed in that box, returned
 * through ref parameters. ckQuadrand sorts a point into a quadrant or axis code, which
 * calcuateArcFromAngles uses to choose its arctangent form.
 */
using Builder.Base.db;
using System;

namespace Builder.Base.Utils
{
    public class arc
    {
        static double float2 = 2;
        /// <summary>
        /// Both calcuateArcFromAngles and calculate3PointArc build their quarter, half and full
        /// turns from this field.
        /// </summary>
        static double PI = 3.14156;
        private const double M_PI = 3.141592653589793;

        /// <summary>
        /// Codes 1 to 4 are the quadrants: 1 is x&gt;0,y&gt;0, 2 is x&lt;0,y&gt;0, 3 has both
        /// negative and 4 is x&gt;0,y&lt;0. Codes 5, 6, 7 and 8 are the positive x axis, the
        /// positive y axis, the negative x axis and the negative y axis, and the origin also lands
        /// in 8 because x==0 with y&lt;=0 ends there.
        /// </summary>
        static int ckQuadrand(double x, double y)
        {
            if (x > 0)
            {
                if (y > 0) return 1;
                else if (y < 0) return 4;
                else return 5;
            }
            else if (x < 0)
            {
                if (y > 0) return 2;
                else if (y < 0) return 3;
                else return 7;
            }
            else
            {
                if (y > 0) return 6;
                else return 8;
            }
        }
        /// <summary>
        /// Turns each point's direction into radians, with the formula chosen per quadrant code so
        /// that atan is taken only of a ratio with a nonzero denominator and axis points get
        /// constants. It then rounds both angles to whole degrees and adds 360 to negative results.
        /// </summary>
        static int calcuateArcFromAngles(double x1, double yy1, double x2, double y2, int pAng1, int pAng2)
        {

            int q1 = ckQuadrand(x1, yy1);
            int q2 = ckQuadrand(x2, y2);
            double tan1 = 0;
            double tan2 = 0;

            switch (q1)
            {
                case 1:
                case 5:
                    if (q1 == 1)
                        tan1 = Math.Atan(yy1 / x1);
                    else
                        tan1 = 0;

                    switch (q2)
                    {
                        case 1:
                            tan2 = Math.Atan(y2 / x2);
                            break;
                        case 2:
                            tan2 = PI - Math.Atan(y2 / Math.Abs(x2));
                            break;
                        case 3:
                            tan2 = PI + Math.Atan(Math.Abs(y2) / Math.Abs(x2));
                            break;
                        case 7:
                            tan2 = PI;
                            break;
                        case 6:
                            tan2 = PI / 2;
                            break;
                    }
                    break;

                case 2:
                case 6:
                    if (q1 == 2)
                        tan1 = PI - Math.Atan(yy1 / Math.Abs(x1));
                    else
                        tan1 = PI / 2.0;

                    switch (q2)
                    {
                        case 2:
                            tan2 = PI - Math.Atan(y2 / Math.Abs(x2));
                            break;
                        case 3:
                            tan2 = PI + Math.Atan(Math.Abs(y2) / Math.Abs(x2));
                            break;
                        case 4:
                            tan2 = 2 * PI - Math.Atan(Math.Abs(y2) / x2);
                            break;
                        case 7:
                            tan2 = PI;
                            break;
                        case 8:
                            tan2 = 1.5 * PI;
                            break;
                    }
                    break;

                case 3:
                case 7:
                    if (q1 == 3)
                        tan1 = -PI + Math.Atan(Math.Abs(yy1) / Math.Abs(x1));
                    else
                        tan1 = -PI;

                    switch (q2)
                    {
                        case 3:
                            tan2 = -PI + Math.Atan(Math.Abs(y2) / Math.Abs(x2));
                            break;
                        case 4:
                            tan2 = -Math.Atan(Math.Abs(y2) / x2);
                            break;
                        case 1:
                            tan2 = Math.Atan(y2 / x2);
                            break;
                        case 5:
                            tan2 = 0;
                            break;
                        case 8:
                            tan2 = -PI / 2.0;
                            break;
                    }
                    break;

                case 4:
                case 8:
                    if (q1 == 4)
                        tan1 = -Math.Atan(Math.Abs(yy1) / x1);
                    else
                        tan1 = -PI / 2.0;
                    switch (q2)
                    {
                        case 4:
                            tan2 = -Math.Atan(Math.Abs(y2) / x2);
                            break;
                        case 1:
                            tan2 = Math.Atan(y2 / x2);
                            break;
                        case 2:
                            tan2 = PI - Math.Atan(y2 / Math.Abs(x2));
                            break;
                        case 5:
                            tan2 = 0;
                            break;
                        case 6:
                            tan2 = PI / 2.0;
                            break;
                    }
                    break;

            }

            int angle1;
            int angle2;

            // 0.017453 is about one degree in radians, so A1 is the angle in tenths of a degree,
            // and the tenths digit decides rounding away from zero. For tan1 = -0.5, A1 = -286.48,
            // so angle1 becomes -286 with s = -6, then -28, then -29, and adding it to 360 gives
            // 331.
            double A1 = tan1 / 0.017453 * 10;
            double A2 = tan2 / 0.017453 * 10;

            angle1 = (int)A1;
            int s = angle1 % 10;


            angle1 = (int)(angle1 / 10);
            if (s >= 5) angle1++;
            if (s <= -5) angle1--;


            angle2 = (int)A2;
            s = angle2 % 10;

            angle2 = (int)(angle2 / 10);
            if (s >= 5) angle2++;
            if (s <= -5) angle2--;

            if (angle1 < 0)
                angle1 = 360 - Math.Abs(angle1);

            if (angle2 < 0)
                angle2 = 360 - Math.Abs(angle2);

            pAng1 = angle1;
            pAng2 = angle2;

            return (1);
        }
        /// <summary>
        /// L1 and L3 supply the start and stop angles, while L2 only helps fix the circle and the
        /// box. Returns false, writing nothing to the outputs, when the three points lie on one
        /// line or two of them coincide.
        /// </summary>
        public static bool calculateArc(Point L1, Point L2, Point L3, Point pCenter, Point pAngle, Pair pEllipseBB, Pair pArcBB)
        {
            double x;
            double y;

            bool vertical12 = false;
            bool vertical23 = false;
            double a;
            double b;

            double radius;
            double temp;

            double m1 = 0;
            double m2 = 0;

            // Working in hundredths keeps two decimals when the centre is cast to int; the centre
            // and the boxes are divided by 100 at the end.
            L1.x = L1.x * 100;
            L1.y = L1.y * 100;

            L2.x = L2.x * 100;
            L2.y = L2.y * 100;

            L3.x = L3.x * 100;
            L3.y = L3.y * 100;

            // calculate the slopes between the two points 

            double	dX12;
            double	dY12;
            double	dX23;
            double	dY23;

            // Each dY runs in the opposite direction to its dX, so dX/dY equals -Δx/Δy, which is
            // the slope of that chord's perpendicular bisector. The cross-product test below is
            // zero for collinear or repeated points.
            dX12 = (float)(L2.x - L1.x);
            dY12 = (float)(L1.y - L2.y);
            dX23 = (float)(L2.x - L3.x);
            dY23 = (float)(L3.y - L2.y);

            if (dX12 * dY23 == dY12 * dX23) // points have the same slope
                return false;

            m1 = 0;
            m2 = 0;
            // A vertical chord has a horizontal bisector, so slope 0 is the exact value. A
            // horizontal chord has a vertical bisector, which has no slope and is flagged instead.
            if (L1.x == L2.x)
            {
                m1 = 0;  // instead of infinity
            }
            else if (L1.y == L2.y)
            {
                vertical12 = true;
            }
            else
            {
                m1 = (dX12) / (dY12);
            }

            if (L3.x == L2.x)
            {
                m2 = 0;
            }
            else if (L3.y == L2.y)
            {
                vertical23 = true;
            }
            else
            {
                m2 = (dX23) / (dY23);
            }

            a = ((float)(L1.x + L2.x)) / float2;					// get mid-point of L1L2
            b = ((float)(L1.y + L2.y)) / float2;
            double	c = ((float)(L2.x + L3.x)) / float2;	// get mid-point of L2L3
            double	d = ((float)(L2.y + L3.y)) / float2;

            // A vertical bisector fixes x at its chord's midpoint, and y comes from the other
            // bisector. Otherwise the two lines y = m(x - mid.x) + mid.y are set equal and solved
            // for x. Both flags cannot be set together, since two horizontal chords would make the
            // points collinear.
            if (vertical12)
            {
                x = a;
                y = (m2 * ((double)(a - c))) + d;
            }
            else if (vertical23)
            {
                x = c;
                y = (m1 * ((double)(c - a))) + b;
            }
            else
            {
                // For L1=(0,1), L2=(1,0), L3=(0,-1), scaled to (0,100), (100,0) and (0,-100): m1 =
                // 1, m2 = -1 and the midpoints are (50,50) and (50,-50). So x = (50 + 50 - 100) /
                // 2 = 0, y = 0 and the radius is 100.
                x = ((m1 * a) - (m2 * c) + (d - b
                    )) / (m1 - m2);

                y = (m2 * ((double)(x - c))) + d;
            }

            a = x - (float)L1.x;
            b = y - (float)L1.y;

            temp = (a * a) + (b * b);

            radius = Math.Sqrt(temp);

            // The cast truncates toward zero, so the centre keeps only whole hundredths before the
            // final rounding.
            pCenter.x = (int)x;
            pCenter.y = (int)y;

            // The ellipse box is the square around the full circle, while the arc box below is the
            // min and max of the three points only. In the example these are (-100,-100)-(100,100)
            // and (0,-100)-(100,100).
            pEllipseBB.xy1.x = (int)(x - radius);
            pEllipseBB.xy1.y = (int)(y - radius);
            pEllipseBB.xy2.x = (int)(x + radius);
            pEllipseBB.xy2.y = (int)(y + radius);
            a = L1.x;
            if (a > L2.x)
            {
                a = L2.x;
            }
            if (a > L3.x)
            {
                a = L3.x;
            }
            pArcBB.xy1.x = (int)a;

            a = L1.x;
            if (a < L2.x)
            {
                a = L2.x;
            }
            if (a < L3.x)
            {
                a = L3.x;
            }
            pArcBB.xy2.x = (int)a;

            a = L1.y;
            if (a > L2.y)
            {
                a = L2.y;
            }
            if (a > L3.y)
            {
                a = L3.y;
            }
            pArcBB.xy1.y = (int)a;

            a = L1.y;
            if (a < L2.y)
            {
                a = L2.y;
            }
            if (a < L3.y)
            {
                a = L3.y;
            }
            pArcBB.xy2.y = (int)a;

            double dx;
            double dy;
            double rad_angle;
            double angle;
            int round_result;

            dx = ((float)L1.x) - ((float)pCenter.x);
            dy = ((float)L1.y) - ((float)pCenter.y);

            rad_angle = Math.Atan2(dy, dx);

            // Dividing 57.29577 by 1/rad_angle gives rad_angle in degrees, and a zero angle makes
            // 1/0 infinite and the quotient 0, so it needs no special case. In the example L1
            // gives 89.999996, stored as 899 tenths and rounded up to 90. L3 gives -89.999996,
            // stored as -899, rounded to -90, and adding 360 makes it 270.
            angle = 1 / (rad_angle);
            angle = 57.29577 / angle;

            round_result = (int)(angle * 10);
            int rem_result = round_result % 10;

            round_result = (int)(round_result / 10);

            if (rem_result >= 5) round_result++;
            if (rem_result <= -5) round_result--;

            if (round_result < 0)
                round_result = 360 + round_result;

            dx = ((float)L3.x) - ((float)pCenter.x);
            dy = ((float)L3.y) - ((float)pCenter.y);

            rad_angle = Math.Atan2(dy, dx);

            double angle1;

            angle1 = 1 / (rad_angle);
            angle1 = 57.29577 / angle1;

            int rangle1;

            rangle1 = (int)(angle1 * 10);
            rem_result = rangle1 % 10;

            rangle1 = (int)(rangle1 / 10);

            if (rem_result >= 5) rangle1++;
            if (rem_result <= -5) rangle1--;

            if (rangle1 < 0)
                rangle1 = 360 + rangle1;

            // pAngle carries angles, not a point: x is the angle at L1 and y the angle at L3.
            pAngle.x = round_result;
            pAngle.y = rangle1;

            int rem;
            // Divides by 100 and rounds half away from zero.
            rem = (pEllipseBB.xy1.x % 100);
            pEllipseBB.xy1.x = (int)(pEllipseBB.xy1.x / 100);
            if (rem >= 50)
                pEllipseBB.xy1.x = (int)(pEllipseBB.xy1.x + 1);
            if (rem <= -50)
                pEllipseBB.xy1.x = (int)(pEllipseBB.xy1.x - 1);
            rem = (pEllipseBB.xy1.y % 100);
            pEllipseBB.xy1.y = (int)(pEllipseBB.xy1.y / 100);
            if (rem >= 50)
                pEllipseBB.xy1.y = (int)(pEllipseBB.xy1.y + 1);
            if (rem <= -50)
                pEllipseBB.xy1.y = (int)(pEllipseBB.xy1.y - 1);
            rem = (pEllipseBB.xy2.x % 100);
            pEllipseBB.xy2.x = (int)(pEllipseBB.xy2.x / 100);
            if (rem >= 50)
                pEllipseBB.xy2.x = (int)(pEllipseBB.xy2.x + 1);
            if (rem <= -50)
                pEllipseBB.xy2.x = (int)(pEllipseBB.xy2.x - 1);
            rem = (pEllipseBB.xy2.y % 100);
            pEllipseBB.xy2.y = (int)(pEllipseBB.xy2.y / 100);
            if (rem >= 50)
                pEllipseBB.xy2.y = (int)(pEllipseBB.xy2.y + 1);
            if (rem <= -50)
                pEllipseBB.xy2.y = (int)(pEllipseBB.xy2.y - 1);

            // For instance 249 becomes 2 and -150 becomes -2, and in the example the boxes become
            // (-1,-1)-(1,1) and (0,-1)-(1,1) and the centre (0,0).
            rem = (pArcBB.xy1.x % 100);
            pArcBB.xy1.x = (int)(pArcBB.xy1.x / 100);
            if (rem >= 50)
                pArcBB.xy1.x = (int)(pArcBB.xy1.x + 1);
            if (rem <= -50)
                pArcBB.xy1.x = (int)(pArcBB.xy1.x - 1);
            rem = (pArcBB.xy1.y % 100);
            pArcBB.xy1.y = (int)(pArcBB.xy1.y / 100);
            if (rem >= 50)
                pArcBB.xy1.y = (int)(pArcBB.xy1.y + 1);
            if (rem <= -50)
                pArcBB.xy1.y = (int)(pArcBB.xy1.y - 1);
            rem = (pArcBB.xy2.x % 100);
            pArcBB.xy2.x = (int)(pArcBB.xy2.x / 100);
            if (rem >= 50)
                pArcBB.xy2.x = (int)(pArcBB.xy2.x + 1);
            if (rem <= -50)
                pArcBB.xy2.x = (int)(pArcBB.xy2.x - 1);
            rem = (pArcBB.xy2.y % 100);
            pArcBB.xy2.y = (int)(pArcBB.xy2.y / 100);
            if (rem >= 50)
                pArcBB.xy2.y = (int)(pArcBB.xy2.y + 1);
            if (rem <= -50)
                pArcBB.xy2.y = (int)(pArcBB.xy2.y - 1);

            rem = (pCenter.x % 100);
            pCenter.x = (int)(pCenter.x / 100);
            if (rem >= 50)
                pCenter.x = (int)(pCenter.x + 1);
            if (rem <= -50)
                pCenter.x = (int)(pCenter.x - 1);
            rem = (pCenter.y % 100);
            pCenter.y = (int)(pCenter.y / 100);
            if (rem >= 50)
                pCenter.y = (int)(pCenter.y + 1);
            if (rem <= -50)
                pCenter.y = (int)(pCenter.y - 1);

            return (true);
        }
        /**
          @brief Give the starting, midpoint, and ending angles the compute the 3
          coordinate pairs on the circle formed by the arc.
          @param pArc Arc to be turned into a 3 point arc.
        */
        public static void calculate3PointArc(dbArc pArc, ref int x1, ref int y1, ref int x2, ref int y2, ref int x3, ref int y3)
        {
            double a;
            double b;
            double c;
            double e;
            double g;
            double o;
            double p;
            double q;
            double r;
            double s, t;
            double u, v, w, x, y, z, aa;
            int x0 = pArc.bBox.xy1.x;
            int X1y0;
            int y0 = pArc.bBox.xy1.y;
            X1y0 = pArc.bBox.xy2.x;
            int x1y1 = pArc.bBox.xy2.y;

            double s1, ia1;
            double s2, ia2;
            double s3, ia3;

            // When the stop angle is below the start, the start is raised by 360 so that the
            // midpoint lies on the arc running from start through 360 to stop. For example, start
            // 300 and stop 60 give start 660 and midpoint 360, which is 0 degrees.
            double Ang1 = pArc.startAngle;
            double Ang3;
            double Ang2 = pArc.stopAngle;
            if (Ang2 < Ang1)
            {
                Ang1 += 360;
            }
            Ang3 = (Ang2 - Ang1) / 2 + Ang1;
            // 0.0174533 converts degrees to radians. Tangents above one turn equal those one turn
            // lower, and the zPI values below remove that extra turn only to choose the half
            // plane.
            Ang1 *= 0.0174533;
            Ang3 *= 0.0174533;
            Ang2 *= 0.0174533;
            a = Math.Tan(Ang1);
            b = Math.Tan(Ang3);
            c = Math.Tan(Ang2);

            double half_PI, One_PI, OneHalf_PI, Two_PI;

            half_PI = PI / 2;
            One_PI = PI;
            OneHalf_PI = PI * 3 / 2;
            Two_PI = PI * 2;

            // The box is read as the ellipse the arc lies on: e,g is its centre, o and p are its
            // half-widths, and q and r are their squares. Each point is where the line y - g =
            // tan(angle)(x - e) meets the ellipse, so (x - e) squared is q*r / (r + q*tan*tan),
            // with the sign of x - e taken from the angle's half plane.
            e = (x0 + X1y0) / 2.0;
            g = (y0 + x1y1) / 2.0;
            o = (X1y0 - x0) / 2.0;
            p = (x1y1 - y0) / 2.0; 
            q = o * o;
            r = p * p; 

            double Ang1zPI;
            if (Ang1 <= Two_PI)
            {
                Ang1zPI = Ang1;
            }
            else
            {
                Ang1zPI = Ang1 - Two_PI;
            }
            // An angle equal to half_PI or OneHalf_PI puts the point at centre x e, on the box's
            // xy2.y or xy1.y edge, without using the tangent.
            if (Ang1zPI == half_PI)
            {
                u = Math.Floor(e + 0.5);
                w = Math.Floor(x1y1 + 0.5);
            }
            else
            if (Ang1zPI == OneHalf_PI)
            {
                u = Math.Floor(e + 0.5);
                w = Math.Floor(y0 + 0.5);
            } else
            {
                // For a box (0,0)-(200,100), e=100, g=50, q=10000 and r=2500. At 45 degrees tan is
                // about 1, so s = 25000000 / 12500 = 2000, v = 100 + 44.72 and y = 50 + 44.72,
                // which round to (145,95).
                s = q * r / (r + (q * (a * a)));
                // Angles up to a quarter turn, or from three quarters on, have x at or right of
                // the centre, so the root is added; the others subtract it.
                if (Ang1zPI <= half_PI || Ang1zPI >= OneHalf_PI)
                {
                    v = e + Math.Sqrt(s);
                }
                else
                    v = e - Math.Sqrt(s);
                y = g + (a * (v - e));
                // Floor(v + 0.5) rounds halves upward, so 2.5 becomes 3 and -2.5 becomes -2.
                u = Math.Floor(v + 0.5);
                w = Math.Floor(y + 0.5);
            }


            double Ang3zPI;
            if (Ang3 <= Two_PI)
            {
                Ang3zPI = Ang3;
            }
            else
            {
                Ang3zPI = Ang3 - Two_PI;
            }
            // The midpoint angle goes through the same steps, with b as its tangent.
            if (Ang3zPI == half_PI)
            {
                ia1 = Math.Floor(e + 0.5);
                s3 = Math.Floor(x1y1 + 0.5);
            }
            else
            if (Ang3zPI == OneHalf_PI)
            {
                ia1 = Math.Floor(e + 0.5);
                s3 = Math.Floor(y0 + 0.5);
            } else
            {
                t = q * r / (r + (q * (b * b)));
                if (Ang3zPI <= half_PI || Ang3zPI >= OneHalf_PI)
                {
                    x = e + Math.Sqrt(t);
                }
                else {
                    x= e - Math.Sqrt(t);
                }
                z = g + (b * (x - e));
                ia1 = Math.Floor(x + 0.5);
                s3 = Math.Floor(z + 0.5);
            }


            double Ang2zPI;
            if (Ang2 <= Two_PI)
            {
                Ang2zPI = Ang2;
            }
            else
            {
                Ang2zPI = Ang2 - Two_PI;
            }
            // The stop angle follows the same steps, with c as its tangent.
            if (Ang2zPI == half_PI)
            {
                ia2 = Math.Floor(e + 0.5);
                ia3 = Math.Floor(x1y1 + 0.5);
            }
            else
            if (Ang2zPI == OneHalf_PI)
            {
                ia2 = Math.Floor(e + 0.5);
                ia3 = Math.Floor(y0 + 0.5);
            }
            else
            {
                s2 = q * r / (r + (q * (c * c)));
                if (Ang2zPI <= half_PI || Ang2zPI >= OneHalf_PI)
                {
                    x = e + Math.Sqrt(s2);
                }
                else {
                    x = e - Math.Sqrt(s2);
                }
                aa = g + (c * (x - e));
                ia2 = Math.Floor(x + 0.5);
                ia3 = Math.Floor(aa + 0.5);
            }

            // The outputs are, in order, the start point, the midpoint and the stop point.
            x1 = (int)u;
            y1 = (int)w;
            x2 = (int)ia1;
            y2 = (int)s3;
            x3 = (int)ia2;
            y3 = (int)ia3;
        }
    }
}
