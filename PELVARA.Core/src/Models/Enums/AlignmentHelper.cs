/*
 * Maps the nine Alignment values to upper-case text and back. FromString compares the input with
 * each name while ignoring case, and returns DefaultAlignment when nothing matches. ToString goes
 * the other way and returns an empty string for a value it has no case for. Each of the nine
 * values round-trips through ToString and FromString.
 */
using System;
using System.Collections.Generic;

namespace PELVARA.Core.Models.Enums
{
    public static class AlignmentHelper
    {
        /// <summary>
        /// This field is public and can be assigned, so changing it changes what FromString returns
        /// for unmatched input.
        /// </summary>
        public static Alignment DefaultAlignment = Alignment.Center;

        /// <summary>
        /// List the Alignment enums as IEnumerable
        /// </summary>
        public static IEnumerable<Alignment> List()
        {
            // A new array is returned on each call, in grid order: top row, middle row, then
            // bottom row, each from left to right.
            return new[]
            {
                Alignment.UpperLeft,
                Alignment.UpperCenter,
                Alignment.UpperRight,
                Alignment.Left,
                Alignment.Center,
                Alignment.Right,
                Alignment.LowerLeft,
                Alignment.LowerCenter,
                Alignment.LowerRight
            };
        }

        /// <summary>
        /// Converts an input string to an Alignment
        /// </summary>
        public static Alignment FromString(string alignment)
        {
            // The comparison uses the current culture and ignores case, so "upperleft" matches. A
            // null input matches no test and falls through to the default.
            if (String.Equals(alignment, "UPPERLEFT", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.UpperLeft;
            }

            if (String.Equals(alignment, "UPPERCENTER", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.UpperCenter;
            }

            if (String.Equals(alignment, "UPPERRIGHT", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.UpperRight;
            }

            if (String.Equals(alignment, "LEFT", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.Left;
            }

            if (String.Equals(alignment, "CENTER", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.Center;
            }

            if (String.Equals(alignment, "RIGHT", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.Right;
            }

            if (String.Equals(alignment, "LOWERLEFT", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.LowerLeft;
            }

            if (String.Equals(alignment, "LOWERCENTER", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.LowerCenter;
            }

            if (String.Equals(alignment, "LOWERRIGHT", StringComparison.CurrentCultureIgnoreCase))
            {
                return Alignment.LowerRight;
            }

            // Reached for any text that is not one of the nine names, for example "TOP" or
            // "MIDDLE", which return Center while the default is unchanged.
            return DefaultAlignment;
        }

        public static string ToString(Alignment alignment)
        {
            switch (alignment)
            {
                case Alignment.UpperLeft:
                    return "UPPERLEFT";
                case Alignment.Left:
                    return "LEFT";
                case Alignment.LowerLeft:
                    return "LOWERLEFT";
                case Alignment.UpperCenter:
                    return "UPPERCENTER";
                case Alignment.Center:
                    return "CENTER";
                case Alignment.LowerCenter:
                    return "LOWERCENTER";
                case Alignment.UpperRight:
                    return "UPPERRIGHT";
                case Alignment.Right:
                    return "RIGHT";
                case Alignment.LowerRight:
                    return "LOWERRIGHT";
                // Only a value outside the nine named members reaches this, for example
                // (Alignment)99. Passing the resulting empty string back to FromString gives
                // DefaultAlignment.
                default:
                    return "";
            }
        }
    }
}
