/*
 * Converts between PadShape values and the text names used for pad shapes, in both directions.
 * FromString ignores case, accepts two spellings for Round, and sends any unknown text to Other.
 * ToString writes one canonical name for each shape and an empty string for Other.
 */
using System;
using System.Collections.Generic;

namespace PELVARA.Core.Models.Enums
{
    public static class PadShapeHelper
    {

        /// <summary>
        /// Returns a new array on each call that lists all nine shapes, with Other included.
        /// </summary>
        public static IEnumerable<PadShape> List()
        {
            return new[]
            {
                PadShape.Round,
                PadShape.Square,
                PadShape.Rectangle,
                PadShape.Oblong,
                PadShape.Thermal,
                PadShape.Polygon,
                PadShape.Bullet,
                PadShape.RoundedRectangle,
                PadShape.Other

            };
        }

        public static PadShape FromString(string shapeName)
        {
            // Both "CIRCLE" and "ROUND" map to Round. ToString writes only "ROUND", so "CIRCLE"
            // comes back as "ROUND" after a round trip.
            if (String.Equals(shapeName, "CIRCLE", StringComparison.CurrentCultureIgnoreCase) || String.Equals(shapeName, "ROUND", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Round;
            }

            if (String.Equals(shapeName, "SQUARE", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Square;
            }

            if (String.Equals(shapeName, "RECTANGLE", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Rectangle;
            }

            if (String.Equals(shapeName, "OBLONG", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Oblong;
            }

            if (String.Equals(shapeName, "THERMAL", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Thermal;
            }

            if (String.Equals(shapeName, "POLYGON", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Polygon;
            }

            if (String.Equals(shapeName, "BULLET", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.Bullet;
            }

            // The single space must match exactly, so "ROUNDED_RECTANGLE" or "ROUNDEDRECTANGLE"
            // become Other.
            if (String.Equals(shapeName, "ROUNDED RECTANGLE", StringComparison.CurrentCultureIgnoreCase))
            {
                return PadShape.RoundedRectangle;
            }

            // Reached for null, empty or unrecognised names, for example "OCTAGON".
            return PadShape.Other;
        }

        public static string ToString(PadShape padShape)
        {
            switch (padShape)
            {
                case PadShape.Round:
                    return "ROUND";
                case PadShape.Square:
                    return "SQUARE";
                case PadShape.Rectangle:
                    return "RECTANGLE";
                case PadShape.Oblong:
                    return "OBLONG";
                case PadShape.Thermal:
                    return "THERMAL";
                case PadShape.Polygon:
                    return "POLYGON";
                case PadShape.Bullet:
                    return "BULLET";
                case PadShape.RoundedRectangle:
                    return "ROUNDED RECTANGLE";
                // Other has no case of its own and falls here. FromString("") returns Other, so
                // Other still round-trips.
                default:
                    return "";
            }
        }
    }
}
