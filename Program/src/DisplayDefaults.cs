/// <summary>
/// Mutable static default spacing of 10.
/// </summary>
internal sealed class DisplayDefaults
{
    public DisplayDefaults()
    {
    }

    public static int defaultSpacing = 10;

    /// <summary>
    /// Puts the default spacing back to 10 for the session.
    /// </summary>
    internal static void mdl() => defaultSpacing = 10;
}
