/*
 * Static defaults: a 3D top block read once from TopViewDefaults, a false flag and a count of
 * zero.
 */
using Builder.Base.db;

internal sealed class ViewDefaults
{
    public ViewDefaults()
    {
    }
    private static readonly dbTop3D top3D = TopViewDefaults.Top3DBlock;
    private static bool enabled = false;
    private static int count = 0;
}
