/// <summary>
/// Mutable static default spacing of 10.
/// </summary>
internal sealed class DisplayDefaults
{
    public DisplayDefaults()
    {
    }

    public static int defaultSpacing = 10;
}
