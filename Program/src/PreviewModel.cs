/// <summary>
/// The model that PreviewForm renders with its Razor template.
/// </summary>
public sealed class PreviewModel
{
}
