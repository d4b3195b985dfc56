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
}
