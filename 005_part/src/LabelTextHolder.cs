/// <summary>
/// Static label and text box that any code can reach.
/// </summary>
internal sealed class LabelTextHolder
{
    public static Label sharedLabel;
    public static TextBox sharedTextBox;

    public LabelTextHolder()
    {
    }
}
