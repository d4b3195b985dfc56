/*
 * Shared base for drawn shapes, giving each one a layer, an origin, a line width of 1 by default
 * and a CSS class, and requiring a bounding rectangle. Pattern changes Width on shapes whose layer
 * name matches.
 */
#region

using PELVARA.Core.Models.Shapes;

#endregion

namespace PELVARA.Core.Models
{
    public abstract class ULShapeObject : ULObject, IBoundedObject
    {
        public ULShapeObject() : base()
        {
            LayerRef = null;
            OriginPoint = new Point();
            Width = 1;
            CssClass = "svg_shape";
        }

        public Layer LayerRef { get; set; }
        public Point OriginPoint { get; set; }
        public float Width { get; set; }
        public string CssClass { get; set; }

        public abstract Rectangle BoundingRect();
    }
}
