internal class ArcShape : ShapeBase2
{

    internal ArcShape(string name, ColorPalette3 palette, double width, double height, double depth, double elevation)
        : base(name, elevation, palette)
    {
        position = new Vector3D(0.0, 0.0, elevation);
        // The collision part is built from the palette value and the three sizes; the elevation
        // goes only into the position.
        geometry = __n41f284ab6ba8e2e7f102fadc(palette.ColorName(), width, height, depth);
        style = GeometryBase.ShapeKind.等倍拡大;
    }

    /// <summary>
    /// A width by height outline whose ends are rounded by half the smaller side, depth thick.
    /// </summary>
    private GeometryBase __n41f284ab6ba8e2e7f102fadc(string name, double width, double height, double depth) => new CurvedSegment(name, position, depth, width, height, System.Math.Min(width, height) / 2.0);
}
