using Builder.Base.Spice;
using Builder.Base.Spice.Parsers;

internal sealed class Sequencer
{
    static int counter;

    public Sequencer()
    {
    }
}
