/*
 * Declares an empty sealed class; it holds no state or behavior.
 */
using Builder.Base;
using Builder.Base.db;

internal sealed class TypeRegistry
{
}
