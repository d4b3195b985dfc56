/*
 * Holds an in-memory design library as dictionaries of layers, pad stacks, text styles, patterns,
 * symbols, components and super components. Every dictionary is keyed by the object's name with
 * surrounding double quotes trimmed and then upper-cased, so lookups ignore case while each stored
 * object keeps its own name. The constructor seeds a fixed layer table, and ReadFromBXL fills a
 * fresh instance by running the BXL decoder, a text scanner and the XLR reader over it. Patterns,
 * symbols, text styles, pad stacks and layers are created on first lookup, while components and
 * super components must be added before they can be found. Setting SolderMaskOversize or
 * SolderPasteUndersize rewrites the mask or paste shapes of the pad stacks present at that moment,
 * so it only affects pad stacks loaded before the set.
 */
using System;
using System.Collections.Generic;
using PELVARA.Core.IO.BXL;
using PELVARA.Core.IO.Scanner;
using PELVARA.Core.IO.XLR;

namespace PELVARA.Core.Models
{
    /// <summary>
    /// Library is the in memory model for an Xpedition design library.
    /// </summary>
    public class Library
    {
        /// <summary>
        /// Built by the constructor and kept apart from TextStyles, so FindTextStyle("Default")
        /// does not return it and instead creates a separate style with its own sizes.
        /// </summary>
        public TextStyle DefaultTextStyle { get; private set; }
        public Dictionary<string, Layer> Layers { get; private set; }
        public Dictionary<string, PadStack> PadStacks { get; private set; }
        public Dictionary<string, TextStyle> TextStyles { get; private set; }
        public Dictionary<string, Pattern> Patterns { get; private set; }
        public Dictionary<string, Symbol> Symbols { get; private set; }
        public Dictionary<string, Component> Components { get; private set; }
        public Dictionary<string, SuperComponent> SuperComponents { get; private set; }

        /// <summary>
        /// Used to initialize the library with some default values for XPEDITION tools.
        /// </summary>
        public Library()
        {
            // Sizes differ from the fallback style FindTextStyle creates, which uses a font height
            // of 100 instead of 25 and sets no font family.
            DefaultTextStyle = new TextStyle("Default")
            {
                FontFamily = "Courier",
                FontHeight = 25.0,
                FontCharWidth = 30.0,
                FontWidth = 10.0,
            };
            // The dictionaries must exist before InitializeLayers runs, because AddLayer writes
            // into Layers.
            Layers = new Dictionary<string, Layer>();
            PadStacks = new Dictionary<string, PadStack>();
            TextStyles = new Dictionary<string, TextStyle>();
            Patterns = new Dictionary<string, Pattern>();
            Symbols = new Dictionary<string, Symbol>();
            Components = new Dictionary<string, Component>();
            SuperComponents = new Dictionary<string, SuperComponent>();

            // The backing fields are set directly rather than through the properties, so
            // construction does not run AddSolderLayer logic over the still-empty PadStacks.
            m_SolderMaskOversize = 0.0f;
            m_SolderPasteUndersize = 0.0f;

            // Called last so the layer table is seeded into the dictionary created above; later
            // FindLayer calls for these names return the seeded entries with their layer numbers.
            InitializeLayers();
        }

        /// <summary>
        /// Read the data from a BXL file on disk.
        /// </summary>
        /// <param name="fullpath">The path to a BXL file</param>
        /// <returns>A Library with all the information from the BXL file that ULIO handles</returns>
        public static Library ReadFromBXL(string fullpath)
        {
            // The decoded output of BXLReader is wrapped in a StringBuilderScanner, and XLRReader
            // is given the same new Library, which it fills during Read; the method returns that
            // instance.
            BXLReader bxl = new BXLReader();
            Library library = new Library(); // The root object for the library
            XLRReader xlr = new XLRReader(new StringBuilderScanner(bxl.Read(fullpath)), library);
            xlr.Read();
            return library;
        }

        /// <summary>
        /// Read the data from a BXL file that is in memory.
        /// </summary>
        /// <param name="bxlData">An array of bytes containing the BXL file data</param>
        /// <returns>A Library with all the information from the BXL file that ULIO handles</returns>
        public static Library ReadFromBXL(byte[] bxlData)
        {
            // Same pipeline as the path overload; only the BXLReader input differs.
            BXLReader bxl = new BXLReader();
            Library library = new Library(); // The root object for the library
            XLRReader xlr = new XLRReader(new StringBuilderScanner(bxl.Read(bxlData)), library);
            xlr.Read();
            return library;
        }

        // The oversize of the soldermask off the payd. Negative value means undersize
        public float SolderMaskOversize
        {
            get => m_SolderMaskOversize;
            set
            {
                m_SolderMaskOversize = value;

                // The value is per side, so it is doubled into a change of total width and height:
                // an oversize of 0.05 makes each mask shape 0.1 wider and 0.1 taller than its
                // copper pad.
                float oversize = m_SolderMaskOversize * 2.0f;
                AdjustSolderLayer("TOP_SOLDER_MASK", "BOTTOM_SOLDER_MASK",
                    oversize);
            }
        }

        // The undersize of the paste off the payd. Negative value means oversize
        public float SolderPasteUndersize
        {
            get => m_SolderPasteUndersize;
            set
            {
                m_SolderPasteUndersize = value;
                // Undersize is doubled and negated into a size change: 0.02 gives -0.04, so paste
                // shapes come out 0.04 smaller in both directions, and a negative undersize of
                // -0.02 makes them 0.04 larger.
                float oversize = m_SolderPasteUndersize * 2.0f * -1.0f;
                AdjustSolderLayer("TOP_SOLDER_PASTE", "BOTTOM_SOLDER_PASTE",
                    oversize);
            }
        }

        /// <summary>
        /// For each pad stack, sets the top and bottom solder shapes to the size of the matching
        /// TOP or BOTTOM copper shape plus value, creating the solder shape from a copy of the
        /// copper shape when the stack has none on that layer. Pad stacks without a TOP or BOTTOM
        /// shape are left unchanged.
        /// </summary>
        private void AdjustSolderLayer(string topSolderLayerName, string bottomSolderLayerName,
            float value)
        {
            // FindLayer creates a layer when the name is unknown, so these references are not null
            // even if the layer table lacks the name.
            Layer topSolderLayer = FindLayer(topSolderLayerName);
            Layer bottomSolderLayer = FindLayer(bottomSolderLayerName);
            // Need to iterate through all PadStacks
            foreach (var padStack in PadStacks.Values)
            {
                PadShapeInstance topPad = null;
                PadShapeInstance toggleTopPad = null;
                PadShapeInstance bottomPad = null;
                PadShapeInstance toggleBottomPad = null;
                // Matching is case-insensitive under the current culture; if several shapes sit on
                // the same layer, the last one in the list wins. Shapes without a LayerRef are
                // ignored.
                foreach (var padShape in padStack.PadShapes)
                {
                    if (padShape.LayerRef != null)
                    {
                        if (String.Equals(padShape.LayerRef.Name, "TOP",
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            topPad = padShape;
                            continue;
                        }
                        if (String.Equals(padShape.LayerRef.Name, topSolderLayerName,
                                                 StringComparison.CurrentCultureIgnoreCase))
                        {
                            toggleTopPad = padShape;
                            continue;
                        }
                        if (String.Equals(padShape.LayerRef.Name, "BOTTOM",
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            bottomPad = padShape;
                            continue;
                        }
                        if (String.Equals(padShape.LayerRef.Name, bottomSolderLayerName,
                                                 StringComparison.CurrentCultureIgnoreCase))
                        {
                            toggleBottomPad = padShape;
                            continue;
                        }
                    }
                }
                if (topPad != null)
                {
                    if (toggleTopPad == null)
                    {
                        // The copy constructor leaves LayerRef null, so the solder layer is
                        // assigned here; the clone carries the copper shape's kind, offsets and a
                        // copy of its points.
                        toggleTopPad = new PadShapeInstance(topPad) { LayerRef = topSolderLayer };
                        padStack.PadShapes.Add(toggleTopPad);
                    }
                    // Only Width and Height are updated, so an existing solder shape keeps its own
                    // offsets; running the setter twice replaces the earlier size rather than
                    // adding to it, since the base is always the copper shape.
                    toggleTopPad.Height = topPad.Height + value;
                    toggleTopPad.Width = topPad.Width + value;
                }
                if (bottomPad != null)
                {
                    if (toggleBottomPad == null)
                    {
                        toggleBottomPad = new PadShapeInstance(bottomPad) { LayerRef = bottomSolderLayer };
                        padStack.PadShapes.Add(toggleBottomPad);
                    }
                    toggleBottomPad.Height = bottomPad.Height + value;
                    toggleBottomPad.Width = bottomPad.Width + value;
                }
            }            
        }
        private float m_SolderMaskOversize;
        private float m_SolderPasteUndersize;
        

        /// <summary>
        /// Duplicate names are rejected ignoring case and surrounding quotes, e.g. adding "\"abc\""
        /// after "ABC" throws; the stored object keeps its untrimmed Name.
        /// </summary>
        public void AddSuperComponent(SuperComponent sc)
        {
            string name = sc.Name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (SuperComponents.ContainsKey(uname))
            {
                throw new Exception("Super Component: " + name + " already exists");
            }
            SuperComponents[uname] = sc;
        }

        /// <summary>
        /// Unlike FindPattern, a missing name is not created but throws a plain Exception, so super
        /// components must be added before they are referenced.
        /// </summary>
        public SuperComponent FindSuperComponent(string name)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!SuperComponents.ContainsKey(uname))
            {
                throw new Exception("Super Component: " + name + " not found");
            }

            return SuperComponents[uname];
        }
        /// <summary>
        /// Same key rule and duplicate check as AddSuperComponent, applied to Components.
        /// </summary>
        public void AddComponent(Component comp)
        {
            string name = comp.Name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (Components.ContainsKey(uname))
            {
                throw new Exception("Component: " + name + " already exists");
            }
            Components[uname] = comp;
        }
        /// <summary>
        /// Throws when the component has not been added; the message uses the trimmed name in its
        /// original case.
        /// </summary>
        public Component FindComponent(string name)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!Components.ContainsKey(uname))
            {
                throw new Exception("Component: " + name + " not found");
            }

            return Components[uname];
        }
        /// <summary>
        /// Get-or-create: an unknown name adds an empty Pattern named with the trimmed,
        /// original-case name, so a misspelled reference yields a new empty pattern rather than an
        /// error.
        /// </summary>
        public Pattern FindPattern(string name)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!Patterns.ContainsKey(uname))
            {
                Patterns[uname] = new Pattern(name);
            }
            return Patterns[uname];
        }
        /// <summary>
        /// Same get-or-create rule as FindPattern, for symbols.
        /// </summary>
        public Symbol FindSymbol(string name)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!Symbols.ContainsKey(uname))
            {
                Symbols[uname] = new Symbol(name);
            }
            return Symbols[uname];
        }
        /// <summary>
        /// A style referenced before it is defined is created with height 100, char width 30 and
        /// width 10; a later AddTextStyle under the same key replaces it.
        /// </summary>
        public TextStyle FindTextStyle(string name)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!TextStyles.ContainsKey(uname))
            {
                TextStyles[uname] = new TextStyle(name)
                {
                    FontHeight = 100.0,
                    FontCharWidth = 30.0,
                    FontWidth = 10.0
                };
            }
            return TextStyles[uname];
        }
        /// <summary>
        /// Unlike AddComponent, an existing entry with the same key is overwritten without error,
        /// and objects already holding the old style keep it.
        /// </summary>
        public void AddTextStyle(TextStyle ts)
        {
            string uname = ts.Name.Trim(new char[] { '"' }).ToUpper();
            TextStyles[uname] = ts;
        }
        /// <summary>
        /// Get-or-create; AdjustSolderLayer walks these entries, including empty pad stacks made
        /// here by a lookup.
        /// </summary>
        public PadStack FindPadStack(string name)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!PadStacks.ContainsKey(uname))
            {
                PadStacks[uname] = new PadStack(name);
            }
            return PadStacks[uname];
        }
        /// <summary>
        /// Only the first registration of a name counts: if the key exists, the number, type
        /// strings and order passed in are ignored and the existing layer is returned.
        /// </summary>
        public Layer AddLayer(string name, int layerNum, string layerTypeString, string boardLayerTypeString, int layerOrder)
        {
            name = name.Trim(new char[] { '"' });
            string uname = name.ToUpper();
            if (!Layers.ContainsKey(uname))
            {
                Layer l = new Layer(name)
                {
                    LayerNum = layerNum,
                    LayerTypeString = layerTypeString,
                    BoardLayerTypeString = boardLayerTypeString,
                    LayerOrder = layerOrder
                };
                Layers[uname] = l;
            }
            return Layers[uname];
        }
        /// <summary>
        /// A layer not yet known is created with LayerNum and LayerOrder of -1 and empty type
        /// strings; a known layer is returned unchanged.
        /// </summary>
        public Layer FindLayer(string name)
        {
            return AddLayer(name, -1, "", "", -1);
        }
        /// <summary>
        /// Clears the table first, so calling it again drops any layers added since construction.
        /// Each seeded layer gets a fixed number, a LayerOrder of 0 and empty type strings; the
        /// TOP, BOTTOM and solder mask and paste names used by AdjustSolderLayer are among them.
        /// </summary>
        void InitializeLayers()
        {
            Layers.Clear();
            AddLayer("3D_DXF", 977, "", "", 0);
            AddLayer("ANTI_PAD", 42, "", "", 0);
            AddLayer("ASSEMBLY_DETAIL", 48, "", "", 0);
            AddLayer("ASSYNOTES", 53, "", "", 0);
            AddLayer("ATTRIBUTE1", 984, "", "", 0);
            AddLayer("ATTRIBUTE2", 983, "", "", 0);
            AddLayer("ATTRIBUTE3", 982, "", "", 0);
            AddLayer("ATTRIBUTE4", 981, "", "", 0);
            AddLayer("BOARD", 999, "", "", 0);
            AddLayer("BOARD_OUTLINE", 49, "", "", 0);
            AddLayer("BOTTOM", 7, "", "", 0);
            AddLayer("BOTTOM_ASSEMBLY", 11, "", "", 0);
            AddLayer("BOTTOM_COMP_BOUND", 993, "", "", 0);
            AddLayer("BOTTOM_NO-PROBE", 995, "", "", 0);
            AddLayer("BOTTOM_PLACE_BOUND", 13, "", "", 0);
            AddLayer("BOTTOM_PLACE_BOUND_ALLEGRO", 970, "", "", 0);
            AddLayer("BOTTOM_PLACE_BOUND_MENTOR", 968, "", "", 0);
            AddLayer("BOTTOM_SILKSCREEN", 10, "", "", 0);
            AddLayer("BOTTOM_SOLDER_MASK", 8, "", "", 0);
            AddLayer("BOTTOM_SOLDER_PASTE", 9, "", "", 0);
            AddLayer("BOTTOM_VALOR", 951, "", "", 0);
            AddLayer("BRDOUT", 51, "", "", 0);
            AddLayer("CONSTRAINT_AREA", 986, "", "", 0);
            AddLayer("CONTACT_AREA", 987, "", "", 0);
            AddLayer("CopyRight", 50, "", "", 0);
            AddLayer("CUTOUTSLOTS", 948, "", "", 0);
            AddLayer("DIEBONDPADS", 946, "", "", 0);
            AddLayer("DIMENSION", 998, "", "", 0);
            AddLayer("DRILL_FIGURE", 991, "", "", 0);
            AddLayer("FAB", 47, "", "", 0);
            AddLayer("GHOST", 58, "", "", 0);
            AddLayer("HPDL_ATTR_COMPHT", 961, "", "", 0);
            AddLayer("HPDL_ATTR_CSLO", 966, "", "", 0);
            AddLayer("HPDL_ATTR_CTYPE", 958, "", "", 0);
            AddLayer("HPDL_ATTR_DATE", 965, "", "", 0);
            AddLayer("HPDL_ATTR_GEOMTYPE", 962, "", "", 0);
            AddLayer("HPDL_ATTR_LIB", 957, "", "", 0);
            AddLayer("HPDL_ATTR_LTYPE", 959, "", "", 0);
            AddLayer("HPDL_ATTR_NOTBOM", 963, "", "", 0);
            AddLayer("HPDL_ATTR_OVERHANG", 964, "", "", 0);
            AddLayer("HPDL_ATTR_SURFACE", 960, "", "", 0);
            AddLayer("HPDL_ATTR_TTYPE", 953, "", "", 0);
            AddLayer("HPDL_ATTRIBUTES", 976, "", "", 0);
            AddLayer("INNER", 6, "", "", 0);
            AddLayer("INPUTDIMENSIONS", 988, "", "", 0);
            AddLayer("INTERNAL1", 14, "", "", 0);
            AddLayer("INTERNAL10", 23, "", "", 0);
            AddLayer("INTERNAL11", 24, "", "", 0);
            AddLayer("INTERNAL12", 25, "", "", 0);
            AddLayer("INTERNAL13", 26, "", "", 0);
            AddLayer("INTERNAL14", 27, "", "", 0);
            AddLayer("INTERNAL15", 28, "", "", 0);
            AddLayer("INTERNAL16", 30, "", "", 0);
            AddLayer("INTERNAL17", 940, "", "", 0);
            AddLayer("INTERNAL18", 939, "", "", 0);
            AddLayer("INTERNAL19", 938, "", "", 0);
            AddLayer("INTERNAL2", 15, "", "", 0);
            AddLayer("INTERNAL20", 937, "", "", 0);
            AddLayer("INTERNAL3", 16, "", "", 0);
            AddLayer("INTERNAL4", 17, "", "", 0);
            AddLayer("INTERNAL5", 18, "", "", 0);
            AddLayer("INTERNAL6", 19, "", "", 0);
            AddLayer("INTERNAL7", 20, "", "", 0);
            AddLayer("INTERNAL8", 21, "", "", 0);
            AddLayer("INTERNAL9", 22, "", "", 0);
            AddLayer("KONTRON_INSERTION_OUTLINE", 56, "", "", 0);
            AddLayer("KONTRON_UNPLACED_GRAPHICS_ASSEMBLY", 55, "", "", 0);
            AddLayer("NOTES", 52, "", "", 0);
            AddLayer("ORIGIN", 57, "", "", 0);
            AddLayer("OVERHANG", 949, "", "", 0);
            AddLayer("PAD_DIMENSIONS", 945, "", "", 0);
            AddLayer("PADGEO", 1005, "", "", 0);
            AddLayer("PADGEO_DIM", 1011, "", "", 0);
            AddLayer("PIN_DETAIL", 997, "", "", 0);
            AddLayer("PIN_NUMBER", 985, "", "", 0);
            AddLayer("PIN1MARKER", 978, "", "", 0);
            AddLayer("PINCOUNT", 1016, "", "", 0);
            AddLayer("PINTEST", 979, "", "", 0);
            AddLayer("PLACE_REF_BOTTOM", 955, "", "", 0);
            AddLayer("PLACE_REF_TOP", 956, "", "", 0);
            AddLayer("PLACEMENT_BODY", 45, "", "", 0);
            AddLayer("PRO_E", 996, "", "", 0);
            AddLayer("REVISION", 952, "", "", 0);
            AddLayer("ROUTE_KEEPOUT", 989, "", "", 0);
            AddLayer("ROUTE_KEEPOUT_ALL", 954, "", "", 0);
            AddLayer("SCHNEIDER_BOTTOM_ASSEMBLY", 44, "", "", 0);
            AddLayer("SCHNEIDER_TOP_ASSEMBLY", 43, "", "", 0);
            AddLayer("SIGNAL", 41, "", "", 0);
            AddLayer("SILKSCREEN_MINOR", 975, "", "", 0);
            AddLayer("SNAP_DFA", 59, "", "", 0);
            AddLayer("SNAP_PACKAGE_GEOMETRY", 60, "", "", 0);
            AddLayer("STACKUP", 54, "", "", 0);
            AddLayer("TI_BOARD", 1003, "", "", 0);
            AddLayer("TI_BODY_DETAIL", 1002, "", "", 0);
            AddLayer("TI_BODY_HEATDETAIL", 1012, "", "", 0);
            AddLayer("TI_CONTACT_AREA", 1001, "", "", 0);
            AddLayer("TI_MAIN", 1010, "", "", 0);
            AddLayer("TI_MASK_DETAIL", 1007, "", "", 0);
            AddLayer("TI_SOLDERMASK", 1006, "", "", 0);
            AddLayer("TIBODY", 1000, "", "", 0);
            AddLayer("TICENBODY", 1009, "", "", 0);
            AddLayer("TIHEATCONTACT", 1013, "", "", 0);
            AddLayer("TIHEATDETAIL", 201, "", "", 0);
            AddLayer("TIHeatPad", 200, "", "", 0);
            AddLayer("TIMAINBODY", 1004, "", "", 0);
            AddLayer("TISOLDERPASTE", 202, "", "", 0);
            AddLayer("TISOLDERPASTE_DETAIL", 1008, "", "", 0);
            AddLayer("TISOLDERPASTE_PAD", 1015, "", "", 0);
            AddLayer("TIVIAPASTE", 1014, "", "", 0);
            AddLayer("TOP", 5, "", "", 0);
            AddLayer("TOP_ASSEMBLY", 1, "", "", 0);
            AddLayer("TOP_ASSEMBLY_AL", 971, "", "", 0);
            AddLayer("TOP_ASSEMBLY_HP", 972, "", "", 0);
            AddLayer("TOP_BGA_PLACE_BOARD", 980, "", "", 0);
            AddLayer("TOP_COMP_BOUND", 992, "", "", 0);
            AddLayer("TOP_NO-PROBE", 994, "", "", 0);
            AddLayer("TOP_PLACE_BOUND", 12, "", "", 0);
            AddLayer("TOP_PLACE_BOUND_ALLEGRO", 969, "", "", 0);
            AddLayer("TOP_PLACE_BOUND_MENTOR", 967, "", "", 0);
            AddLayer("TOP_PLACEBOUND_3", 46, "", "", 0);
            AddLayer("TOP_SILKSCREEN", 2, "", "", 0);
            AddLayer("TOP_SILKSCREEN_AL", 973, "", "", 0);
            AddLayer("TOP_SILKSCREEN_HP", 974, "", "", 0);
            AddLayer("TOP_SOLDER_MASK", 4, "", "", 0);
            AddLayer("TOP_SOLDER_PASTE", 3, "", "", 0);
            AddLayer("TOP_VALOR", 950, "", "", 0);
            AddLayer("USER1", 31, "", "", 0);
            AddLayer("USER10", 40, "", "", 0);
            AddLayer("USER11", 936, "", "", 0);
            AddLayer("USER12", 935, "", "", 0);
            AddLayer("USER13", 934, "", "", 0);
            AddLayer("USER14", 933, "", "", 0);
            AddLayer("USER15", 932, "", "", 0);
            AddLayer("USER16", 931, "", "", 0);
            AddLayer("USER17", 930, "", "", 0);
            AddLayer("USER18", 929, "", "", 0);
            AddLayer("USER19", 928, "", "", 0);
            AddLayer("USER2", 32, "", "", 0);
            AddLayer("USER20", 927, "", "", 0);
            AddLayer("USER21", 926, "", "", 0);
            AddLayer("USER22", 925, "", "", 0);
            AddLayer("USER23", 924, "", "", 0);
            AddLayer("USER24", 923, "", "", 0);
            AddLayer("USER25", 922, "", "", 0);
            AddLayer("USER26", 921, "", "", 0);
            AddLayer("USER27", 920, "", "", 0);
            AddLayer("USER28", 919, "", "", 0);
            AddLayer("USER29", 918, "", "", 0);
            AddLayer("USER3", 33, "", "", 0);
            AddLayer("USER4", 34, "", "", 0);
            AddLayer("USER5", 35, "", "", 0);
            AddLayer("USER6", 36, "", "", 0);
            AddLayer("USER7", 37, "", "", 0);
            AddLayer("USER8", 38, "", "", 0);
            AddLayer("USER9", 39, "", "", 0);
            AddLayer("VIA_KEEPOUT", 990, "", "", 0);
            AddLayer("VIAS", 1017, "", "", 0);
            AddLayer("WIREBONDS", 947, "", "", 0);

        }
    }
}
