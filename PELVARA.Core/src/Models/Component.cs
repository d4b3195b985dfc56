using System.Collections.Generic;
using System.Linq;
using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    /// <summary>
    ///     Component is a prototype/template defined in Pads and is represented as a PadsComponent
    /// </summary>
    public sealed class Component : ULObject
    {
        /// <summary>
        /// Every list and the alternate logic object start non-null so readers and NumData can use
        /// them without null checks.
        /// </summary>
        public Component()
        {
            Name = "";
            OriginalName = "";
            SourceLibrary = "";
            RefDesPrefix = "";
            Composition = "";
            NumberOfPins = 0;
            NumberOfParts = 0;
            PatternPins = 0;
            ReferencedPattern = null;
            AlternatePatterns = new List<Pattern>();
            AltIEEE = false;
            AltDeMorgan = false;
            RevisionLevel = "";
            RevisionNote = "";
            NumberOfComponentPins = 0;
            ComponentPins = new List<ComponentPin>();
            AttributeItems = new List<AttributeItem>();
            TemplateDataList = new List<TemplateData>();
            Wizards = new List<Wizard>();
            AttachedSymbols = new List<AttachedSymbol>();
            PadNums = new List<PadNum>();
            RelatedFiles = new List<RelatedFile>();
            AlternateComponentLogic = new AlternateComponent();
        }

        /// <summary>
        /// The default constructor runs first, so fields absent from the input stay empty or zero.
        /// </summary>
        public Component(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }

        /// <summary>
        ///     The name of the component. This is a unique identifier.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Original name of the component
        /// </summary>
        public string OriginalName { get; set; }

        /// <summary>
        ///     Name of the source library
        /// </summary>
        public string SourceLibrary { get; set; }

        /// <summary>
        ///     Reference designator prefix
        /// </summary>
        public string RefDesPrefix { get; set; }

        /// <summary>
        ///     The pin count of the entire component (which has more than one gate)
        /// </summary>
        public int NumberOfPins { get; set; }

        /// <summary>
        ///     Number of parts in the entire function component
        /// </summary>
        public int NumberOfParts { get; set; }

        /// <summary>
        ///     Component physical pins
        /// </summary>
        public int PatternPins { get; set; }

        /// <summary>
        ///     Component type (Single, Multi, Power, TestPoint)
        /// </summary>
        public string Composition { get; set; }

        /// <summary>
        ///     True if this component has an alternate logic type available for it to represent
        /// </summary>
        public bool AltIEEE { get; set; }

        /// <summary>
        ///     True if this component has an alternate logic type available for it to represent
        /// </summary>
        public bool AltDeMorgan { get; set; }

        /// <summary>
        ///     ActiveModel revision level
        /// </summary>
        public string RevisionLevel { get; set; }

        /// <summary>
        ///     ActiveModel change notification
        /// </summary>
        public string RevisionNote { get; set; }

        /// <summary>
        ///     Component pin count
        /// </summary>
        public int NumberOfComponentPins { get; set; }

        /// <summary>
        ///     Main pattern
        /// </summary>
        public Pattern ReferencedPattern { get; set; }

        /// <summary>
        ///     Alternate Patterns
        /// </summary>
        public List<Pattern> AlternatePatterns { get; set; }

        /// <summary>
        ///     List of component pins defined in component file
        /// </summary>
        public List<ComponentPin> ComponentPins { get; set; }

        /// <summary>
        ///     Attributes for the components
        /// </summary>
        public List<AttributeItem> AttributeItems { get; set; }

        /// <summary>
        ///     Integrated Circuit Wizard settings
        /// </summary>
        public List<Wizard> Wizards { get; set; }

        /// <summary>
        ///     Data used by active models
        /// </summary>
        public List<TemplateData> TemplateDataList { get; set; }

        /// <summary>
        ///     A list of attached symbols, which are what define a component. This is
        ///     the most important part of a component since you can't use it without
        ///     attaching it to a symbol.
        /// </summary>
        public List<AttachedSymbol> AttachedSymbols { get; set; }

        /// <summary>
        ///     List of pad numbers defined in component file
        /// </summary>
        public List<PadNum> PadNums { get; set; }

        /// <summary>
        ///     List of related Build information files
        /// </summary>
        public List<RelatedFile> RelatedFiles { get; set; }

        /// <summary>
        ///     Alternate component logic for this component
        /// </summary>
        public AlternateComponent AlternateComponentLogic { get; set; }

        /// <summary>
        ///     Total item attributes and integrated circuit wizards
        /// </summary>
        public int NumData => AttributeItems.Count + Wizards.Count;

        /// <inheritdoc />
        public override void ReadFrom(IReaderStrategy reader)
        {
            // The strategy's Component overload does the reading; this only routes to it.
            reader.Read(this);
        }

        /// <inheritdoc />
        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        /// <summary>
        /// Checks the main pattern first, so if an alternate has the same name the main one wins.
        /// Matching ignores case by current culture.
        /// </summary>
        public Pattern GetPattern(string name)
        {
            if (ReferencedPattern != null &&
                string.Equals(ReferencedPattern.Name, name, System.StringComparison.CurrentCultureIgnoreCase))
            {
                return ReferencedPattern;
            }

            // Returns null when no pattern matches; a null entry in AlternatePatterns throws here.
            return AlternatePatterns.FirstOrDefault(p =>
                string.Equals(p.Name, name, System.StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        ///     Gets the referenced pattern followed by the alternate patterns
        /// </summary>
        /// <returns></returns>
        public List<Pattern> GetPatterns()
        {
            // A new list each call, so changes to it do not touch the component's own patterns.
            var patterns = new List<Pattern>();

            if (ReferencedPattern != null)
            {
                patterns.Add(ReferencedPattern);
            }

            patterns.AddRange(AlternatePatterns);
            return patterns;
        }

        /// <summary>
        /// Returns the value of the first attribute whose key matches ignoring case.
        /// </summary>
        public string FindAttributeValue(string key)
        {
            foreach (var ai in AttributeItems)
            {
                if (ai.AttributePair.Key.ToUpper() == key.ToUpper())
                {
                    return ai.AttributePair.Value;
                }
            }

            // A missing key yields null, so callers can tell it apart from any stored value.
            return null;
        }

        /// <summary>
        /// Only changes the first matching attribute; if no key matches, nothing is added and
        /// nothing is reported.
        /// </summary>
        public void SetAttributeValue(string key, string value)
        {
            foreach (var ai in AttributeItems)
            {
                if (ai.AttributePair.Key.ToUpper() == key.ToUpper())
                {
                    // KeyValuePair is immutable, so a new pair is built keeping the original key's
                    // casing.
                    ai.AttributePair = new KeyValuePair<string, string>(ai.AttributePair.Key, value);
                    return;
                }
            }
        }
    }
}
