/*
 * Contract exposing a part's underlying dbPart record through one accessor.
 */
using Builder.Base.db;

namespace Builder.Base.Domain;
public interface IPart
{
    dbPart GetDBPart();
}
