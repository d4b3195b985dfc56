/*
 * Loads four static strings from StringLookup when the type initializes; KeyA and KeyB are read
 * with the same lookup key.
 */
using Builder.Base;
using Builder.Base.Logging;

internal sealed class SharedStrings
{
    public SharedStrings()
    {
    }

    public static string KeyA = StringLookup.Get(-537290296);

    public static string ValueA = StringLookup.Get(-537290275);

    public static string KeyB = StringLookup.Get(-537290296);

    public static string ValueB = StringLookup.Get(-537290287);
}
