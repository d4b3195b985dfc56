namespace PELVARA.Core.Models.Enums
{
    /// <summary>
    /// Defines the type of PadShape to create
    /// </summary>
    public enum PadShape
    {
        /// <summary>
        /// round pad
        /// </summary>
        Round,
        /// <summary>
        /// square pad
        /// </summary>
        Square,
        /// <summary>
        /// rectangular pad
        /// </summary>
        Rectangle,
        /// <summary>
        /// rectangular pad w/ semi-circular ends
        /// </summary>
        Oblong,
        /// <summary>
        /// donut pad
        /// </summary>
        Thermal,
        /// <summary>
        /// used for polygon relief clearance
        /// </summary>
        Polygon,
        /// <summary>
        /// round pad w/ point
        /// </summary>
        Bullet,
        /// <summary>
        /// Has no documentation of its own; its value sits between Bullet and Other, so reordering
        /// changes the stored numbers.
        /// </summary>
        RoundedRectangle,
        /// <summary>
        /// polygon or donut custom shape
        /// </summary>
        Other,
        /// <summary>
        /// shape not given; added after Other so the stored numbers stay
        /// </summary>
        Unknown,
        /// <summary>
        /// drill hole
        /// </summary>
        Drill,
        /// <summary>
        /// oval pad
        /// </summary>
        Oval
    }
}
