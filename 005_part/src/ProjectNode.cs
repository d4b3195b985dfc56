internal sealed class ProjectNode
{
}
