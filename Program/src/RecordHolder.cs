/*
 * Holds one public static record, null until some code assigns it.
 */
using Builder.Base.db;


internal sealed class RecordHolder
{
	public static dbPptRecord CurrentRecord = null;
}
