/// <summary>
/// Public static numbers: thickness default 30, minimum 0, maximum 100; offset minimum 0, default
/// 70; scale 70. Any code can change them.
/// </summary>
internal sealed class DefaultSettings
{
    public static int defaultThickness = 30;

    public static int minimumThickness = 0;

    public static int maximumThickness = 100;

    public static int minimumOffset = 0;

    public static int defaultOffset = 70;

    public static int defaultScale = 70;
}
