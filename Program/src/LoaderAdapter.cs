/// <summary>
/// The loader that the symbol library forms (MainForm2, SelectionForm, SettingsForm2) load through.
/// </summary>
public sealed class LoaderAdapter
{
}
