/// <summary>
/// The options form that a ProjectFileInfo is written for.
/// </summary>
internal sealed class ProjectHost : Form
{
}
