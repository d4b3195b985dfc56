internal class ArcShape : ShapeBase2
{

    internal ArcShape(string name, ColorPalette3 palette, double width, double height, double depth, double elevation)
        : base(name, elevation, palette)
    {
        position = new Vector3D(0.0, 0.0, elevation);
        // The collision part is built from the palette value and the three sizes; the elevation
        // goes only into the position.
        hit = __n41f284ab6ba8e2e7f102fadc(palette.jyy(), width, height, depth);
        style = GeometryBase.ShapeKind.等倍拡大;
    }
}
