using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    /// <inheritdoc />
    /// <summary>
    ///     Represents a pin in a component file defined by PADS
    /// </summary>
    public sealed class ComponentPin : ULObject
    {
        /// <summary>
        /// Strings start empty and numeric fields -1, so -1 can be told apart from a real part,
        /// gate or pin number of 0.
        /// </summary>
        public ComponentPin()
        {
            Number = "";
            Name = "";
            PartNumber = -1;
            SymbolPinNumber = -1;
            GateEq = -1;
            PinEq = -1;
            PinType = "";
            Side = "";
            Group = -1;
            SignalName = "";
            InnerGraphic = "";
            OuterGraphic = "";
            PinText = "";
            Shared = false;
            Attributes = "";
        }

        /// <summary>
        /// Defaults come from the chained constructor before the reader fills in fields.
        /// </summary>
        public ComponentPin(IReaderStrategy reader) : this()
        {
            ReadFrom(reader);
        }

        /// <summary>
        ///     The physical pin number, it's labeled in the CAD package
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        ///     The pin name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     The number of the part this pin is assigned to
        /// </summary>
        public int PartNumber { get; set; }

        /// <summary>
        ///     The symbol pin number
        /// </summary>
        public int SymbolPinNumber { get; set; }

        /// <summary>
        ///     Symbol gate this pin belongs to
        /// </summary>
        public int GateEq { get; set; }

        /// <summary>
        /// Pin equivalence value; -1 until read.
        /// </summary>
        public int PinEq { get; set; }

        /// <summary>
        ///     The electrical type of the pin
        /// </summary>
        public string PinType { get; set; }

        /// <summary>
        ///     The side where the pin is facing on the part
        /// </summary>
        public string Side { get; set; }

        /// <summary>
        ///     Pin group
        /// </summary>
        public int Group { get; set; }

        /// <summary>
        ///     The signal name
        /// </summary>
        public string SignalName { get; set; }

        /// <summary>
        ///     The symbol on the inside Of the part
        /// </summary>
        public string InnerGraphic { get; set; }

        /// <summary>
        ///     The symbol on the outside of the part
        /// </summary>
        public string OuterGraphic { get; set; }

        /// <summary>
        ///     Text
        /// </summary>
        public string PinText { get; set; }

        /// <summary>
        ///     Is pin swappable
        /// </summary>
        public bool Shared { get; set; }

        /// <summary>
        ///     Text description of pin
        /// </summary>
        public string Attributes { get; set; }

        /// <inheritdoc />
        public override void ReadFrom(IReaderStrategy reader)
        {
            // The strategy overload for ComponentPin reads the pin's fields.
            reader.Read(this);
        }

        /// <inheritdoc />
        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        /// <summary>
        /// Maps a keyword to ComponentPinProperty ignoring case; "SYMPINNUM" maps to
        /// SymbolPinNumber.
        /// </summary>
        public static ComponentPinProperty ConvertProperty(string typeString)
        {
            // Null input throws NullReferenceException rather than InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "PARTNUM":
                    return ComponentPinProperty.PartNumber;
                case "SYMPINNUM":
                    return ComponentPinProperty.SymbolPinNumber;
                case "GATEEQ":
                    return ComponentPinProperty.GateEq;
                case "PINEQ":
                    return ComponentPinProperty.PinEq;
                case "PINTYPE":
                    return ComponentPinProperty.PinType;
                case "SIDE":
                    return ComponentPinProperty.Side;
                case "GROUP":
                    return ComponentPinProperty.Group;
                case "INNERGRAPHIC":
                    return ComponentPinProperty.InnerGraphic;
                case "OUTERGRAPHIC":
                    return ComponentPinProperty.OuterGraphic;
                case "PINTEXT":
                    return ComponentPinProperty.PinText;
                case "SIGNALNAME":
                    return ComponentPinProperty.SignalName;
                case "SHARED":
                    return ComponentPinProperty.Shared;
                case "ATTRIBUTES":
                    return ComponentPinProperty.Attributes;
                default:
                    // Unknown keywords are rejected; a new pin keyword needs a case here and an
                    // enum member.
                    throw new InvalidPropertyException("Invalid ComponentPinProperty");
            }
        }
    }
}
