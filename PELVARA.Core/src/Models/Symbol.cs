/*
 * Holds a schematic symbol: its name, original name, origin, pins, shapes and text objects, with
 * every list created empty. NumData counts the child items, and reading and writing go through the
 * reader and writer strategies.
 */
using System.Collections.Generic;
using PELVARA.Core.IO;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.Models
{
    public sealed class Symbol : ULObject
    {
        public Symbol(string name)
        {
            Name = name;
            OriginalName = "";
            OriginPoint = new Point();
            Pins = new List<Pin>();
            ShapeObjects = new List<ULShapeObject>();
            TextObjects = new List<ULTextObject>();
        }

        /// <summary>
        /// Starts with the name "" and empty lists before the reader fills the object.
        /// </summary>
        public Symbol(IReaderStrategy reader) : this("")
        {
            ReadFrom(reader);
        }


        public string Name { get; set; }
        public string OriginalName { get; set; }
        public Point OriginPoint { get; set; }
        public List<Pin> Pins { get; set; }
        public List<ULShapeObject> ShapeObjects { get; set; }
        public List<ULTextObject> TextObjects { get; set; }

        /// <summary>
        /// Example: 8 pins, 3 shapes and 2 texts give 13; the names and origin are not counted.
        /// </summary>
        public int NumData => Pins.Count + ShapeObjects.Count + TextObjects.Count;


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
