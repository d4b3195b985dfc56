/*
 * Describes one command for a pin check error: its name, severity, label, owning error and action
 * list.
 */
using Builder.Base.db;

internal sealed partial class CommandDescriptor
{
    internal string commandName;
    internal MessageSeverity commandType;
    internal string commandLabel;
    internal PinCheckError owner;
    private dm[] actions;

    internal CommandDescriptor(PinCheckError error, string name, MessageSeverity type, string label, dm[] commandActions)
    {
        commandName = name;
        commandType = type;
        commandLabel = label;
        owner = error;
        SetActions(commandActions);
    }

    /// <summary>
    /// A null array becomes an empty one, so actions is never null after construction.
    /// </summary>
    private void SetActions(dm[] commandActions) => actions = commandActions ?? [];
}
