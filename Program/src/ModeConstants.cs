/// <summary>
/// Mutable static mode numbers: none and default are 0, first is 1 and second is 2.
/// </summary>
internal sealed class ModeConstants
{
    public ModeConstants()
    {
    }

    public static int modeNone = 0;
    public static int modeFirst = 1;
    public static int modeSecond = 2;
    public static int modeDefault = 0;
}
