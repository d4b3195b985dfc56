/*
 * Gives every writer strategy one shared StringBuilder, Output, to append text to, and declares
 * one abstract Write overload per model type. A caller picks the Write that matches the object's
 * static type, then reads Output. Reset empties the buffer so the same writer can be reused.
 */
using System.Text;

using PELVARA.Core.Models;
using PELVARA.Core.Models.Shapes;

namespace PELVARA.Core.IO
{
    public abstract class WriterStrategyBase : IWriterStrategy
    {
        /// <summary>
        /// The setter is protected, so only derived writers can swap the buffer; callers read it.
        /// </summary>
        public StringBuilder Output { get; protected set; }

        public WriterStrategyBase()
        {
            // Created here so Output is never null before the first Write.
            Output = new StringBuilder();
        }

        /// <summary>
        /// Clear keeps the same StringBuilder instance, so a caller still holding the old Output
        /// reference sees it emptied.
        /// </summary>
        public void Reset()
        {
            Output.Clear();
        }

        /// <summary>
        /// Overload resolution is by compile-time type, so a Library variable typed as object will
        /// not reach this method.
        /// </summary>
        public abstract void Write(Library library);

        public abstract void Write(AttachedSymbol attSym);

        public abstract void Write(SuperComponent superComponent);

        public abstract void Write(AlternateComponent alternateComponent);

        public abstract void Write(Component component);

        public abstract void Write(ComponentPin cp);

        public abstract void Write(Symbol symbol);

        public abstract void Write(Pattern pattern);

        public abstract void Write(Line line);

        public abstract void Write(Pin pin);

        public abstract void Write(PinName pn);

        public abstract void Write(PinDesignator pd);

        public abstract void Write(AttributeItem ai);

        public abstract void Write(RelatedFile relatedFile);

        public abstract void Write(Text text);

        public abstract void Write(Polygon polygon);

        public abstract void Write(Arc arc);

        public abstract void Write(TemplateData td);

        public abstract void Write(PadStack padStack);

        public abstract void Write(PadShapeInstance padShape);

        public abstract void Write(PadNum pn);

        public abstract void Write(TextStyle textStyle);

        public abstract void Write(Pad pad);

        public abstract void Write(Wizard wizard);
    }
}
