internal sealed class ConfigHolder
{
}
