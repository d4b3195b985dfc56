/// <summary>
/// Stores a path's start point, shape and length, and writes all of them as one record through
/// PageExporter's WriteRecord. Subclasses only narrow the shape type their constructor accepts.
/// </summary>
internal abstract class BasePathElement : PageExporter
{
    protected Vector3D startPoint;

    protected ShapeBase direction;

    protected double length;

    internal BasePathElement(string name, Vector3D start, ShapeBase shape, double pathLength)
    : base(name)
    {
        startPoint = start;
        direction = shape;
        length = pathLength;
    }

    /// <summary>
    /// The two shape measures go between the start point and the length, primary first; a null
    /// shape throws here, at write time.
    /// </summary>
    internal override void Write(System.IO.StreamWriter writer) => WriteRecord(writer, startPoint, direction.GetPrimaryMeasure(), direction.GetSecondaryMeasure(), length);
}
