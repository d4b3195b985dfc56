namespace Builder.PDF.Core;

/// <summary>
/// The extractor of a PdfExtractionJob.
/// </summary>
public class PDFExtractor
{
}
