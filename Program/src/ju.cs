using System.IO;

/// <summary>
/// The program's help: its file lies beside the program, with the program's name.
/// </summary>
internal sealed class ju
{
    private static ju current;

    internal string dxp;

    internal static ju dyr() => current ??= new ju { dxp = Path.ChangeExtension(Application.ExecutablePath, ".chm") };
}
