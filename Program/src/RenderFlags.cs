/// <summary>
/// All flags are static and start off, except showDirection.
/// </summary>
internal sealed class RenderFlags
{
    public RenderFlags()
    {
    }

    public static bool isEnabledFlagOne = false;
    public static bool isEnabledFlagTwo = false;
    public static bool isEnabledFlagThree = false;

    /// <summary>
    /// Starts at 16.
    /// </summary>
    public static int pixelStep = 16;
    public static int nameStyle = 0;
    public static int directionMode = 0;
    public static int directionOffset = 0;
    public static bool showDirection = true;
}
