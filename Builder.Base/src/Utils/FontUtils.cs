/*
 * Prepares text geometry for export and layout. getFontRatio gives a per-target scale factor, and
 * normalizeText folds upside-down rotations into upright ones by mirroring the justification.
 * normalizeBBox turns a string's length, height and that ratio into a box placed at a point and
 * turned by a rotation, and calculatePinNumberOrigin offsets a pin-number anchor by side.
 * Justification is a code from 0 to 8 read as a 3 by 3 grid, as normalizeBBox shows. justify % 3
 * picks horizontal placement (0 starts at the anchor, 1 is centred, 2 ends at it), and justify / 3
 * picks vertical placement the same way along y.
 */
using System;
using System.Windows.Forms;

using Builder.Base.db;

namespace Builder.Base.Utils
{
    public class FontUtils
    {
        /* for reduction in font size for libraries exported for other use */
        public static double getFontRatio(int targetSystem, String font)
        {
            // targetSystem is matched against TargetType values cast to int. Any target not listed
            // keeps full size (1).
            switch (targetSystem)
            {

                case (int)TargetType.VIRTUOSO:
                {
                    return (.7);
                }
                case (int)TargetType.KiCad6:
                {
                    return (.7);
                }
                // For LTspice only the exact, case-sensitive font name "Sans Serif" is scaled to
                // 0.65; any other font stays at 1.
                case (int)TargetType.LTspice:
                {
                    if (font == "Sans Serif")
                    {
                        return (.65);
                    }
                    return (1);
                }
                default:
                {
                    return (1);
                }
            }
        }

        /* for locked text in module, reduce options to 4, non-upside down and mirrored text is reduced to upright only drawn text */
        public static void normalizeText(int rotation, int justify, ref int newRotation, ref int newJustify)
        {
            // Outputs start as copies of the inputs, so rotations other than 2 and 3, and justify
            // codes outside 0 to 8, come back unchanged.
            newRotation = rotation;
            newJustify = justify;

            switch (rotation)
            {
                case (0): /* left orient no rot */
                {
                    break;
                }
                case (1): /* up orient no rot */
                {
                    break;
                }
                case (2): /* left orient up-side-down */
                {
                    newRotation = 0;
                    // Upside-down text is made upright by replacing justify with 8 - justify,
                    // which mirrors both horizontal and vertical placement in the 3 by 3 grid. For
                    // example, 0 becomes 8, 3 becomes 5, and the centre code 4 stays 4.
                    switch (justify)
                    {
                        case (0):
                        {
                            newJustify = 8;
                            break;
                        }
                        case (1):
                        {
                            newJustify = 7;
                            break;
                        }
                        case (2):
                        {
                            newJustify = 6;
                            break;
                        }
                        case (3):
                        {
                            newJustify = 5;
                            break;
                        }
                        case (4):
                        {
                            break;
                        }
                        case (5):
                        {
                            newJustify = 3;
                            break;
                        }
                        case (6):
                        {
                            newJustify = 2;
                            break;
                        }
                        case (7):
                        {
                            newJustify = 1;
                            break;
                        }
                        case (8):
                        {
                            newJustify = 0;
                            break;
                        }
                    }
                    break;
                }
                case (3): /* up orient upside down */
                {
                    newRotation = 1;
                    // Same 8 - justify mirror as rotation 2, with rotation 3 folded to 1.
                    switch (justify)
                    {
                        case (0):
                        {
                            newJustify = 8;
                            break;
                        }
                        case (1):
                        {
                            newJustify = 7;
                            break;
                        }
                        case (2):
                        {
                            newJustify = 6;
                            break;
                        }
                        case (3):
                        {
                            newJustify = 5;
                            break;
                        }
                        case (4):
                        {
                            break;
                        }
                        case (5):
                        {
                            newJustify = 3;
                            break;
                        }
                        case (6):
                        {
                            newJustify = 2;
                            break;
                        }
                        case (7):
                        {
                            newJustify = 1;
                            break;
                        }
                        case (8):
                        {
                            newJustify = 0;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// bBox is written in place, so it must already hold xy1 and xy2 points. The box is first
        /// built around (0,0) from the justify code. Each corner is then passed through
        /// Extract.orientPoint with rotation and moved by xy, and the pair goes to
        /// Extract.orderPair.
        /// </summary>
        public static void normalizeBBox(Point xy, int rotation, int justify, int hgth, String value, double ratio, Pair bBox)
        {
            Point origin = new Point();
            origin.x = 0;
            origin.y = 0;

            int len = value.Length;
            // Width is characters times height times ratio, truncated. For example, "ABC" at hgth
            // 10 and ratio 0.7 gives 3 * 10 * 0.7 = 21, and the height is 10.
            int hgthx = (int)((double)len * (double)hgth * ratio);
            int hgthy = (int)((double)hgth);

            // Half sizes use integer division, so an odd width loses one unit when centred. With
            // width 21, justify 4 gives x from -10 to 10, a span of 20.
            int x2 = hgthx / 2;
            int y2 = hgthy / 2;

            // A justify code outside 0 to 8 matches no case, and the incoming bBox corners are
            // oriented and offset as they are.
            switch (justify)
            {
                case (0):
                    {
                        bBox.xy1.x = origin.x;
                        bBox.xy2.x = origin.x + hgthx;
                        bBox.xy1.y = origin.y;
                        bBox.xy2.y = origin.y + hgthy;
                        break;
                    }
                case (1):
                    {
                        bBox.xy1.x = origin.x - x2;
                        bBox.xy2.x = origin.x + x2;

                        bBox.xy1.y = origin.y;
                        bBox.xy2.y = origin.y + hgthy;
                        break;
                    }
                case (2):
                    {
                        bBox.xy1.x = origin.x - hgthx;
                        bBox.xy2.x = origin.x;

                        bBox.xy1.y = origin.y;
                        bBox.xy2.y = origin.y + hgthy;
                        break;
                    }
                case (3):
                    {
                        bBox.xy1.x = origin.x;
                        bBox.xy2.x = origin.x + hgthx;

                        bBox.xy1.y = origin.y - y2;
                        bBox.xy2.y = origin.y + y2;
                        break;
                    }
                case (4):
                    {
                        bBox.xy1.x = origin.x - x2;
                        bBox.xy2.x = origin.x + x2;

                        bBox.xy1.y = origin.y - y2;
                        bBox.xy2.y = origin.y + y2;
                        break;
                    }
                case (5):
                    {
                        bBox.xy1.x = origin.x - hgthx;
                        bBox.xy2.x = origin.x;

                        bBox.xy1.y = origin.y - y2;
                        bBox.xy2.y = origin.y + y2;
                        break;
                    }
                case (6):
                    {
                        bBox.xy1.x = origin.x;
                        bBox.xy2.x = origin.x + hgthx;

                        bBox.xy1.y = origin.y - hgthy;
                        bBox.xy2.y = origin.y;
                        break;
                    }
                case (7):
                    {
                        bBox.xy1.x = origin.x - x2;
                        bBox.xy2.x = origin.x + x2;

                        bBox.xy1.y = origin.y - hgthy;
                        bBox.xy2.y = origin.y;
                        break;
                    }
                case (8):
                    {
                        bBox.xy1.x = origin.x - hgthx;
                        bBox.xy2.x = origin.x;

                        bBox.xy1.y = origin.y - hgthy;
                        bBox.xy2.y = origin.y;
                        break;
                    }
            }
            Point orientxy1 = new Point();
            Point orientxy2 = new Point();
            Extract.orientPoint(bBox.xy1, rotation, orientxy1);
            Extract.orientPoint(bBox.xy2, rotation, orientxy2);

            bBox.xy1.x = xy.x + orientxy1.x;
            bBox.xy1.y = xy.y + orientxy1.y;

            bBox.xy2.x = xy.x + orientxy2.x;
            bBox.xy2.y = xy.y + orientxy2.y;

            Extract.orderPair(bBox);
        }

        /// <summary>
        /// Returns xy moved by an offset that depends on side, built from hValue = length * fwidth
        /// * 10 and vValue = fheight * 10. For "12" with fheight 5 and fwidth 4, hValue is 80 and
        /// vValue is 50. Side 3 then gives xy + (-80, 50), side 1 gives xy + (0, 50), side 2 gives
        /// xy + (-50, 80) and side 4 gives xy + (-50, 0). Any other side returns xy's coordinates
        /// unchanged.
        /// </summary>
        public static Point calculatePinNumberOrigin(Point xy, int side, int fheight, int fwidth, String value)
        {
            Point pt = new Point();
            pt.x = 0;
            pt.y = 0;

            int len = value.Length;
            int lenlen = (int)(len);
            int hgth = (int)(fheight);
            int wdth = (int)((fwidth*10));
            int hValue = lenlen * wdth;
            int vValue = hgth * 10;

            switch (side)
            {
                // Sides 2 and 4 put vValue on x, and side 2 puts hValue on y, swapping the axes
                // that sides 3 and 1 use.
                case (3):
                {
                   pt.x = -hValue;
                   pt.y = +vValue;
                   break;
                }
                case (1):
                {
                   pt.y = +vValue;
                   break;
                }
                case (2):
                {
                    pt.x =  - vValue;
                    pt.y =  +hValue;
                   break;
                }
                case (4):
                {
                   pt.x =  - vValue;
                   break;
                }
            }

            // pt is a new Point, so the caller's xy is not modified.
            pt.x = xy.x + pt.x;
            pt.y = xy.y + pt.y;

            return(pt);
        }

    }
}
