using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.db;
using Builder.Base;


internal sealed partial class DisplayOptions
{
    /// <summary>
    /// The Description text is the label shown to users; changing it changes what they see, not the
    /// enum value.
    /// </summary>
    internal enum ElementFilter
    {
        [Description("All")]
		All,
        [Description("Unplaced")]
		Unplaced,
        [Description("Hidden / Injected")]
		Hidden_Injected,
        [Description("On this Symbol")]
		OnSymbol
	}

    /// <summary>
    /// The search of the main window.
    /// </summary>
    internal sealed class SearchService
    {
    }

    /// <summary>
    /// The options a LicenseDialog opens with.
    /// </summary>
    internal sealed class tb
    {
    }

    internal enum SelectionMode
    {
        Extended
    }

    /// <summary>
    /// The choice made in RadioChoiceForm for a project file.
    /// </summary>
    internal enum ProjectOptions
    {
    }
}
