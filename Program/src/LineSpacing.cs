/// <summary>
/// Empty class with only a public no-argument constructor.
/// </summary>
internal sealed class LineSpacing
{
    public LineSpacing()
    {
    }
}
