/*
 * Mirrors the reader interfaces for output. IWriterStrategy offers one Write overload per model
 * type, including Library, plus Output and Reset, and IWritable.WriteTo hands an object such a
 * writer. Overload resolution on the argument's static type chooses which Write runs, so each
 * model type needs its own overload here.
 */
using System.Text;

namespace PELVARA.Core.IO
{
    public interface IWriterStrategy
    {
        /// <summary>
        /// Typed as StringBuilder rather than string, so the result can still be appended to or
        /// turned into a string once with ToString.
        /// </summary>
        StringBuilder Output { get; }

        void Reset();

        void Write(Models.AlternateComponent alternateComponent);

        void Write(Models.Shapes.Arc arc);

        void Write(Models.AttachedSymbol attSym);

        void Write(Models.AttributeItem ai);

        void Write(Models.Component component);

        void Write(Models.ComponentPin cp);

        void Write(Models.Library library);

        void Write(Models.Shapes.Line line);

        void Write(Models.Pad pad);

        void Write(Models.PadNum pn);

        void Write(Models.PadShapeInstance padShape);

        void Write(Models.PadStack padStack);

        void Write(Models.Pattern pattern);

        void Write(Models.Pin pin);

        void Write(Models.PinDesignator pd);

        void Write(Models.PinName pn);

        void Write(Models.Shapes.Polygon polygon);

        void Write(Models.RelatedFile relatedFile);

        void Write(Models.SuperComponent superComponent);

        void Write(Models.Symbol symbol);

        void Write(Models.TemplateData td);

        void Write(Models.Text text);

        void Write(Models.TextStyle textStyle);

        void Write(Models.Wizard wizard);
    }

    public interface IWritable
    {
        void WriteTo(IWriterStrategy writer);
    }


}
