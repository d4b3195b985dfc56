using System.Collections.Generic;
using Builder.Base.db;

internal sealed partial class PartPresenter
{
    private ColumnNames columns;
    private TableBinding binding;
    private DocumentSession session;
    private Dictionary<PinCheckError, ld> errorResults = [];
    private TextFilter filter = new();
    private StringRegistry registry = new();

    internal PartPresenter()
    {
        // commands is static, so only the first presenter created fills it; later presenters find
        // it non-empty and reuse the same descriptors.
        if (commands.Count == 0)
        {
            RegisterCommands();
        }
        filter.hjo(registry);
    }

    /// <summary>
    /// Shared by all presenters and keyed by error, with one descriptor per PinCheckError value
    /// once filled.
    /// </summary>
    private static Dictionary<PinCheckError, CommandDescriptor> commands = [];

    internal static string[] styleNames = new[] { StringLookup.lho(-537335930), StringLookup.lho(-537335907) };

    /// <summary>
    /// One command for each pin check error; NONE is the only one that is not an error.
    /// </summary>
    private static void RegisterCommands()
    {
        foreach (PinCheckError error in System.Enum.GetValues(typeof(PinCheckError)))
        {
            MessageSeverity severity = error == PinCheckError.NONE ? MessageSeverity.INFO : MessageSeverity.ERROR;
            // The indexer, unlike Add, overwrites an existing key, so an enum value listed twice
            // replaces its entry instead of throwing. Name and label both take the member's name,
            // and actions start empty.
            commands[error] = new CommandDescriptor(error, error.ToString(), severity, error.ToString(), []);
        }
    }
}
