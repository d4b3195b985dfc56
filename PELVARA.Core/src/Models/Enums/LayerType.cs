/*
 * Describes CAD layers as a fixed set of 21 LayerType instances built on Enumeration. Each
 * instance has an Id, a Name in file-style text and a DisplayName. List gathers them, and
 * FromString and FromID search that list by Name or Id. FromString falls back to GenericLayer,
 * while FromID throws when nothing matches. The constructor is private, so these static instances
 * are the only values that exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AD.Package.Utility.Helpers;

namespace PELVARA.Core.Models.Enums
{
    /// <summary>
    /// This is CAD layer enum. It could have alternative names in different scenarios.
    /// </summary>
    public class LayerType : Enumeration
    {
        /// <summary>
        /// A readable label for display, kept separate from Name, which is the text that FromString
        /// matches.
        /// </summary>
        public string DisplayName { get; private set; }

        #region Enum Instances

        /// <summary>
        /// The Ids run from 1 to 21 with no gaps. Names differ even when case is ignored, which
        /// keeps the SingleOrDefault in FromString from throwing.
        /// </summary>
        public static LayerType Bottom = new LayerType(1, "BOTTOM", "Bottom Etch / Pad");
        public static LayerType BottomAssembly = new LayerType(2, "BOTTOM_ASSEMBLY", "Bottom Assembly");
        public static LayerType BottomNoProbe = new LayerType(3, "BOTTOM_NO-PROBE", "Bottom No Probe Area");
        public static LayerType BottomPlaceBound = new LayerType(4, "BOTTOM_PLACE_BOUND", "Bottom Placement Boundary");
        public static LayerType BottomSilkscreen = new LayerType(5, "BOTTOM_SILKSCREEN", "Bottom Silkscreen");
        public static LayerType BottomSolderMask = new LayerType(6, "BOTTOM_SOLDER_MASK", "Bottom Solder Mask");
        public static LayerType BottomSolderPaste = new LayerType(7, "BOTTOM_SOLDER_PASTE", "Bottom Solder paste");
        public static LayerType ContactArea = new LayerType(8, "CONTACT_AREA", "Estimated Pin Contact");
        public static LayerType Dimension = new LayerType(9, "DIMENSION", "Dimensions");
        public static LayerType PinNumber = new LayerType(10, "PIN_NUMBER", "Pin Number");
        public static LayerType PinDetail = new LayerType(11, "PIN_DETAIL", "Pin Detail");
        public static LayerType Top = new LayerType(12, "TOP", "Top Etch / Pad");
        public static LayerType TopAssembly = new LayerType(13, "TOP_ASSEMBLY", "Assembly");
        public static LayerType TopNoProbe = new LayerType(14, "TOP_NO-PROBE", "Top No Probe Area");
        public static LayerType TopPlaceBound = new LayerType(15, "TOP_PLACE_BOUND", "Top Placement Boundary");
        public static LayerType TopSilkscreen = new LayerType(16, "TOP_SILKSCREEN", "Silkscreen");
        public static LayerType TopSolderMask = new LayerType(17, "TOP_SOLDER_MASK", "Top Solder Mask");
        public static LayerType TopSolderPaste = new LayerType(18, "TOP_SOLDER_PASTE", "Top Solder Paste");
        public static LayerType GenericLayer = new LayerType(19, "GENERIC", "Generic Layers");
        public static LayerType PlacementBody = new LayerType(20, "PLACEMENT_BODY", "Placement Body");
        public static LayerType BoardLayer = new LayerType(21, "BOARD", "Board");

        #endregion

        /// <summary>
        /// The id and name go to the Enumeration base, where the code below reads them as Id and
        /// Name.
        /// </summary>
        private LayerType(int id, string name, string displayName) : base(id, name)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// A new array of all 21 instances is returned on each call, in Id order.
        /// </summary>
        public static IEnumerable<LayerType> List()
        {
            return new[]
            {
                LayerType.Bottom,
                LayerType.BottomAssembly,
                LayerType.BottomNoProbe,
                LayerType.BottomPlaceBound,
                LayerType.BottomSilkscreen,
                LayerType.BottomSolderMask,
                LayerType.BottomSolderPaste,
                LayerType.ContactArea,
                LayerType.Dimension,
                LayerType.PinNumber,
                LayerType.PinDetail,
                LayerType.Top,
                LayerType.TopAssembly,
                LayerType.TopNoProbe,
                LayerType.TopPlaceBound,
                LayerType.TopSilkscreen,
                LayerType.TopSolderMask,
                LayerType.TopSolderPaste,
                LayerType.GenericLayer,
                LayerType.PlacementBody,
                LayerType.BoardLayer
            };
        }

        /// <summary>
        /// The match is ordinal and ignores case, so "top_silkscreen" gives TopSilkscreen. Unknown
        /// text or null gives GenericLayer, for example "INNER1".
        /// </summary>
        public static LayerType FromString(string namestring)
        {
            return List().SingleOrDefault(r => String.Equals(r.Name, namestring, StringComparison.OrdinalIgnoreCase)) ?? GenericLayer;
        }

        /// <summary>
        /// Single throws InvalidOperationException for any id outside 1 to 21; for example,
        /// FromID(12) returns Top.
        /// </summary>
        public static LayerType FromID(int id)
        {
            return List().Single(r => r.Id == id);
        }
    }
}
