/*
 * Declares BoundingRect, which returns a Shapes.Rectangle for the implementing object.
 */
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    public interface IBoundedObject
    {
        Rectangle BoundingRect();
    }
}
