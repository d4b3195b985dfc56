/*
 * Base for each model object: every subclass passes itself to the reader or writer strategy, so
 * the strategy overload for its own type runs.
 */
using PELVARA.Core.IO;

#region

#endregion

namespace PELVARA.Core.Models
{
    public abstract class ULObject : IWritable, IReadable
    {
        public abstract void ReadFrom(IReaderStrategy reader);

        public abstract void WriteTo(IWriterStrategy writer);
    }
}
