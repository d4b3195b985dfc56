/*
 * Shared base for text items, holding origin, alignment, layer, visibility and text style, and
 * requiring a bounding rectangle. Subclasses pass their string to the protected helper, which
 * measures it using the style, origin and alignment.
 */
using PELVARA.Core.Models.Enums;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    public abstract class ULTextObject : ULObject, IBoundedObject
    {
        public ULTextObject(TextStyle ts) : base()
        {
            OriginPoint = new Point();
            Alignment = AlignmentHelper.DefaultAlignment;
            LayerRef = null;
            IsVisible = false;
            TextStyleRef = ts;
        }

        public Point OriginPoint { get; set; }
        public Alignment Alignment { get; set; }
        public Layer LayerRef { get; set; }
        public bool IsVisible { get; set; }
        public TextStyle TextStyleRef { get; set; }

        public abstract Rectangle BoundingRect();

        /// <summary>
        /// Passes 0 as the last argument to BoundedObject.BoundingRect, whatever rotation a
        /// subclass holds.
        /// </summary>
        protected Rectangle BoundingRect(string text)
        {
            return BoundedObject.BoundingRect(text, TextStyleRef, OriginPoint, Alignment, 0);
        }
    }
}
