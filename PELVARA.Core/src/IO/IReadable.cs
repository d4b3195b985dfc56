/*
 * Declares a reader strategy with one Read overload per model type plus a parameterless Read, and
 * IReadable, whose ReadFrom receives such a strategy. An object can pass itself to a Read
 * overload, and C# overload resolution then picks the handler for its static type. Unlike
 * IWriterStrategy, the reader side has no Library overload.
 */
namespace PELVARA.Core.IO
{
    public interface IReaderStrategy
    {
        void Read();
        void Read(Models.AlternateComponent alternateComponent);
        void Read(Models.Shapes.Arc arc);
        void Read(Models.AttachedSymbol attachedSymbol);
        void Read(Models.AttributeItem attribute);
        void Read(Models.Component component);
        void Read(Models.ComponentPin componentPin);
        void Read(Models.Shapes.Line line);
        void Read(Models.Pad pad);
        void Read(Models.PadNum padNum);
        void Read(Models.PadShapeInstance padShape);
        void Read(Models.PadStack padStack);
        void Read(Models.Pattern pattern);
        void Read(Models.Pin pin);
        void Read(Models.PinDesignator pinDesignator);
        void Read(Models.PinName pinName);
        void Read(Models.Shapes.Polygon polygon);
        void Read(Models.RelatedFile relatedFile);
        void Read(Models.SuperComponent superComponent);
        void Read(Models.Symbol symbol);
        void Read(Models.TemplateData templateData);
        void Read(Models.Text text);
        void Read(Models.TextStyle textStyle);
        void Read(Models.Wizard wizard);
    }
    public interface IReadable
    {
        void ReadFrom(IReaderStrategy reader);
    }

}
