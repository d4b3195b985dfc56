using System.Collections.Generic;
using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    /// <summary>
    ///     Alternate logic component that defines the same component but with attachable symbols.
    /// </summary>
    public class AlternateComponent : ULObject
    {
        /// <summary>
        /// The collections are created once here and exposed read-only, so callers and readers add
        /// to them in place rather than replacing them.
        /// </summary>
        public AlternateComponent()
        {
            ComponentPins = new List<ComponentPin>();
            AttributeItems = new List<AttributeItem>();
            Wizards = new List<Wizard>();
            TemplateDataList = new List<TemplateData>();
            AttachedSymbols = new List<AttachedSymbol>();
        }

        /// <summary>
        ///     List of component pins defined in component
        /// </summary>
        public List<ComponentPin> ComponentPins { get; }
        /// <summary>
        ///     Attributes for the components
        /// </summary>
        public List<AttributeItem> AttributeItems { get; }

        /// <summary>
        ///     Integrated Circuit Wizard settings
        /// </summary>
        public List<Wizard> Wizards { get; }

        /// <summary>
        ///     Data used by active models
        /// </summary>
        public List<TemplateData> TemplateDataList { get; }

        /// <summary>
        ///     A list of attached symbols, which are what define a component. This is
        ///     the most important part of a component since you can't use it without
        ///     attaching it to a symbol.
        /// </summary>
        public List<AttachedSymbol> AttachedSymbols { get; }

        /// <inheritdoc />
        public override void ReadFrom(IReaderStrategy reader)
        {
            // Double dispatch: the strategy picks its overload from the static type, so each
            // subclass must make this call itself.
            reader.Read(this);
        }

        /// <inheritdoc />
        public override void WriteTo(IWriterStrategy writer)
        {
            // Same as ReadFrom; the strategy's overload for AlternateComponent does the actual
            // writing.
            writer.Write(this);
        }
    }
}
