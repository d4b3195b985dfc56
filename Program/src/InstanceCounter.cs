/// <summary>
/// Declares a class holding one private static count shared by instances.
/// </summary>
internal sealed class InstanceCounter 
{
	private static int count;
}
