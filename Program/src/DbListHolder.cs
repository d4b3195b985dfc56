/*
 * Declares one private static list reference, shared by every instance.
 */
using Builder.Base.db;

internal sealed class DbListHolder
{
    private static dbList list;

    public DbListHolder()
    {
    }
}
