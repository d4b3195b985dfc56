/*
 * Holds one footprint pattern: its name, reference points, pads, keepout polygons, shapes, text,
 * wizard and template entries. The constructor creates every list empty, so callers can add to
 * them without null checks. Reading and writing pass this object to the reader or writer strategy.
 * The SilkscreenWidth and AssemblyWidth setters store the value and then push it onto each pad
 * shape instance and shape object whose layer name matches a fixed silkscreen or assembly layer
 * name. A width set before pads and shapes are added does not reach items added afterwards.
 */
#region

using System.Collections.Generic;
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

#endregion

namespace PELVARA.Core.Models
{
    public class Pattern : ULObject // Kind of footprint
    {
        #region Structure

        public Pattern(string name)
        {
            Name = name;
            ModelName = "";
            OriginPoint = new Point();
            PickPoint = new Point();
            GluePoint = new Point();
            Pads = new List<Pad>();
            DeletedPads = new List<Pad>();
            PolygonKeepouts = new List<Polygon>();
            PolygonKeepoutVias = new List<Polygon>();
            PolygonKeepoutComps = new List<Polygon>();
            ShapeObjects = new List<ULShapeObject>();
            TextObjects = new List<ULTextObject>();
            Wizards = new List<Wizard>();
            TemplateDataList = new List<TemplateData>();
            PinsRenamed = false;
            // The width fields are assigned directly rather than through the properties, so no
            // layer update runs here; the lists are still empty at this point.
            m_SilkscreenWidth = 6;
            m_SilkscreenLayerName = "TOP_SILKSCREEN";
            m_AssemblyWidth = 1;
            m_AssemblyLayerName = "TOP_ASSEMBLY";
        }

        #endregion

        #region Methode

        #region IO

        #region Reading

        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        #endregion

        #region Writing

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        #endregion

        #endregion

        #endregion

        #region Attribute

        public string Name { get; set; }
        public string ModelName { get; set; }
        public Point OriginPoint { get; set; }
        public Point PickPoint { get; set; }
        public Point GluePoint { get; set; }
        public List<Pad> Pads { get; set; }
        public List<Pad> DeletedPads { get; set; }
        public List<Polygon> PolygonKeepouts { get; set; }
        public List<Polygon> PolygonKeepoutVias { get; set; }
        public List<Polygon> PolygonKeepoutComps { get; set; }
        public List<Wizard> Wizards { get; set; }
        public List<TemplateData> TemplateDataList { get; set; }
        public bool PinsRenamed { get; set; }
        public List<ULShapeObject> ShapeObjects { get; set; }
        public List<ULTextObject> TextObjects { get; set; }

        /// <summary>
        /// Total number of child items across the nine lists. Name, ModelName, the three points and
        /// PinsRenamed are not counted. Example: 4 pads, 2 shapes and 1 text give 7.
        /// </summary>
        public int NumData =>
            Pads.Count + DeletedPads.Count + ShapeObjects.Count + PolygonKeepouts.Count + PolygonKeepoutVias.Count +
            PolygonKeepoutComps.Count + TextObjects.Count + Wizards.Count + TemplateDataList.Count;

        #endregion

        #region SilScrWidth Properties

        private float m_SilkscreenWidth;


        public float SilkscreenWidth
        {
            get => m_SilkscreenWidth;
            set
            {
                m_SilkscreenWidth = value;
                UpdateLayerWidth(m_SilkscreenLayerName, m_SilkscreenWidth);
            }
        }

        /// <summary>
        /// Set once in the constructor; the SilkscreenWidth setter matches layers by this name.
        /// </summary>
        private readonly string m_SilkscreenLayerName;

        #endregion

        #region AssyWidth Properties

        private float m_AssemblyWidth;


        public float AssemblyWidth
        {
            get => m_AssemblyWidth;
            set
            {
                m_AssemblyWidth = value;
                UpdateLayerWidth(m_AssemblyLayerName, m_AssemblyWidth);
            }
        }

        private readonly string m_AssemblyLayerName;

        #endregion

        /// <summary>
        /// Writes width onto pad shape instances and shape objects whose LayerRef name equals
        /// layerName, ignoring case under the current culture. Pads without a PadStyle and items
        /// without a LayerRef are skipped. Only items present when this runs are changed.
        /// </summary>
        private void UpdateLayerWidth(string layerName, float width)
        {
            foreach (Pad pad in Pads)
                if (pad.PadStyle != null)
                    // Loop though all the shapes
                    foreach (PadShapeInstance shapeInst in pad.PadStyle.PadShapes)
                        if (shapeInst.LayerRef != null &&
                            string.Equals(shapeInst.LayerRef.Name, layerName, System.StringComparison
                                .CurrentCultureIgnoreCase)) // Check if the layer is 'layerName' ... then
                            shapeInst.Width = width;

            foreach (ULShapeObject shapeObject in ShapeObjects)
                if (shapeObject.LayerRef != null && string.Equals(shapeObject.LayerRef.Name, layerName,
                    System.StringComparison.CurrentCultureIgnoreCase)) shapeObject.Width = width;
        }
    }
}
