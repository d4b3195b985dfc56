
/// <summary>
/// Holds a single static int counter shared by every instance; the constructor does nothing.
/// </summary>
internal sealed class Sequencer
{
    static int counter;

    public Sequencer()
    {
    }
}
