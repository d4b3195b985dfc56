/// <summary>
/// Classes with no members, so each serves only as a type name. Analyzer is public and the rest are
/// internal; all are sealed. TaskScheduler has the same simple name as
/// System.Threading.Tasks.TaskScheduler, so a file that imports that namespace must qualify which
/// one it means.
/// </summary>
internal sealed class ExportOptions3
{
}

internal sealed class PrintOptions
{
}

internal sealed class TextMeasure
{
}

internal sealed class ExportWriter
{
}

internal sealed class ImportReader
{
}

internal sealed class ToolbarLayout
{
}

internal sealed class ColorPalette4
{
}

internal sealed class PrintPreview
{
}

internal sealed class ThemeOptions
{
}

internal sealed class TooltipSet
{
}

internal sealed class ReportDesigner
{
}

internal sealed class SessionHelper
{
}

internal sealed class SplitterLayout
{
}

internal sealed class InputValidator
{
}

internal sealed class ValueConverter
{
}

internal sealed class ReportExporter
{
}

internal sealed class ReportImporter
{
}

internal sealed class ProgressTracker
{
}

internal sealed class ZoomController
{
}

internal sealed class PrinterAdapter
{
}

internal sealed class TaskScheduler
{
}

internal sealed class NotificationHelper
{
}

internal sealed class Calibrator
{
}

internal sealed class PreviewRenderer
{
}

internal sealed class DataEncoder
{
}

public sealed class Analyzer
{
}

internal sealed class ShapeRenderer
{
}

internal sealed class RecordSorter
{
}
