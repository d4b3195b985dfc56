/// <summary>
/// A fix action of a CommandDescriptor.
/// </summary>
internal sealed class dm
{
}

/// <summary>
/// The result of one pin check in PartPresenter.
/// </summary>
internal sealed class ld
{
}

/// <summary>
/// The tracker of a PartWrapper.
/// </summary>
internal sealed class kt
{
}

/// <summary>
/// The menu view of GridMainForm.
/// </summary>
internal sealed class PartView
{
}

/// <summary>
/// The component catalogue of the main window.
/// </summary>
internal sealed class CatalogService
{
}

/// <summary>
/// The program's shared events.
/// </summary>
internal sealed class AppEvents
{
}

/// <summary>
/// The document host bound to the main window and to the pin handlers.
/// </summary>
public sealed class DocumentHost
{
}

/// <summary>
/// The table builder of a ProjectDocument.
/// </summary>
internal sealed class TableBuilder3
{
}

/// <summary>
/// A start-up step run just before the main window is made; nothing in the program names what it
/// sets up.
/// </summary>
internal static class bb
{
    internal static void aon()
    {
    }
}
