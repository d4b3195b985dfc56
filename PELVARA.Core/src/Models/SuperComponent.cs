/*
 * Wraps one Component, keeping it as OriginalComponent and copying its name. The list of
 * referenced component names starts with that name, so it holds one entry on creation.
 */
#region

using System.Collections.Generic;
using PELVARA.Core.IO;

#endregion

namespace PELVARA.Core.Models
{
    public class SuperComponent : ULObject
    {
        /// <summary>
        /// Throws NullReferenceException if oc is null, because oc.Name is read first.
        /// </summary>
        public SuperComponent(Component oc)
        {
            Name = oc.Name;
            OriginalComponent = oc;
            ReferencedComponents = new List<string>();
            ReferencedComponents.Add(oc.Name);
        }

        public string Name { get; set; }
        public Component OriginalComponent { get; set; }
        public List<string> ReferencedComponents { get; set; }

        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }
    }
}
