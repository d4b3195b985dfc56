/*
 * Models a named pad style: hole size and offsets, surface, plating and via settings, paste and
 * mask flags, rotation and the list of shapes that make up the pad on each layer. Library keys pad
 * stacks by upper-cased name, pads point at them, and the solder adjustment in Library appends
 * mask and paste shapes to PadShapes. Reading and writing go through strategy objects, and
 * ConvertProperty maps property keywords to PadStackProperty values.
 */
using System.Collections.Generic;
using PELVARA.Core.IO;

namespace PELVARA.Core.Models
{
    public class PadStack : ULObject
    {
        /// <summary>
        /// A PadStack represents a type of PadStyle.
        /// For example, a through hole component PadStack or a Via PaddStack.
        /// </summary>
        public string Name { get; set; }
        public bool Complex { get; set; }
        public float HoleDiameter { get; set; }
        public float HoleWidth { get; set; }
        /// <summary>
        /// Hole height, hole offsets, surface, plating and via state are kept as strings, unlike
        /// HoleDiameter and HoleWidth, which are floats.
        /// </summary>
        public string HoleHeight { get; set; }
        public string HoleOffsetX { get; set; }
        public string HoleOffsetY { get; set; }
        public string Surface { get; set; }
        public string Plated { get; set; }
        public string IsVia { get; set; }
        public string StartRange { get; set; }
        public string EndRange { get; set; }
        public double LeadSize { get; set; }
        public bool NoPaste { get; set; }
        public bool NoMask { get; set; }
        public float Rotation { get; set; }
        /// <summary>
        /// Starts at -1; adding to or removing from PadShapes does not change it.
        /// </summary>
        public int NumShapes { get; set; }
        /// <summary>
        /// This list is the one Pad.PadShapes returns, so a change here is seen by every pad using
        /// this stack.
        /// </summary>
        public List<PadShapeInstance> PadShapes { get; set; }
        public PadStack(string name)
        {
            Name = name;
            Complex = false;
            HoleDiameter = 0.0f;
            HoleWidth = 0.0f;
            HoleHeight = "";
            HoleOffsetX = "";
            HoleOffsetY = "";
            Surface = "";
            Plated = "";
            NoPaste = false;
            NoMask = false;
            IsVia = "";
            StartRange = "";
            EndRange = "";
            LeadSize = 0.0f;
            Rotation = 0.0f;
            // -1 marks the shape count as not given.
            NumShapes = -1;
            PadShapes = new List<PadShapeInstance>();
        }

        /// <summary>
        /// The reader receives this object and fills its fields through its PadStack overload.
        /// </summary>
        public override void ReadFrom(IReaderStrategy reader)
        {
            reader.Read(this);
        }

        public override void WriteTo(IWriterStrategy writer)
        {
            writer.Write(this);
        }

        /// <summary>
        /// Convert a string from ASD to a PadStackPropery.
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        /// <exception cref="InvalidPropertyException">Thrown if the string does not match a PadStack property.</exception>
        public static PadStackProperty ConvertProperty(string typeString)
        {
            // Case is ignored through ToUpper; there is no keyword for Name, NumShapes or
            // PadShapes, and any unknown keyword throws InvalidPropertyException.
            switch (typeString.ToUpper())
            {
                case "HOLEDIAM":
                    return PadStackProperty.HoleDiameter;
                case "SURFACE":
                    return PadStackProperty.Surface;
                case "PLATED":
                    return PadStackProperty.Plated;
                case "NOPASTE":
                    return PadStackProperty.NoPaste;
                case "NOMASK":
                    return PadStackProperty.NoMask;
                case "ISVIA":
                    return PadStackProperty.IsVia;
                case "COMPLEX":
                    return PadStackProperty.Complex;
                case "HOLEWIDTH":
                    return PadStackProperty.HoleWidth;
                case "HOLEHEIGHT":
                    return PadStackProperty.HoleHeight;
                case "HOLEOFFSETX":
                    return PadStackProperty.HoleOffsetX;
                case "HOLEOFFSETY":
                    return PadStackProperty.HoleOffsetY;
                case "STARTRANGE":
                    return PadStackProperty.StartRange;
                case "ENDRANGE":
                    return PadStackProperty.EndRange;
                case "LEADSIZE":
                    return PadStackProperty.LeadSize;
                case "ROTATION":
                    return PadStackProperty.Rotation;
                default:
                    throw new InvalidPropertyException("Invalid pad stack property");
            }
        }
    }
}
