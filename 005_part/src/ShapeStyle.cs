internal sealed class ShapeStyle
{
}
