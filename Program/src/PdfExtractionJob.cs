/*
 * A processor job that is ready once it has an extractor and complete once it has extracted data;
 * Process calls owner.Recalculate only when ready.
 */
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;
using Builder.PDF.Core;

internal sealed class PdfExtractionJob : ProcessorBase
{
	private LibraryService oInputPDFFileForm;

	private Builder.PDF.Core.PDFExtractor oExtractor;

	private Builder.PDF.Core.PDFExtractionData extractedData;

	/// <summary>
	/// Sets none of the three fields, so a new job is neither ready nor complete.
	/// </summary>
	internal PdfExtractionJob(IHierarchyLayout _watcher) : base(_watcher)
	{
	}
	

	/// <summary>
	/// Lays the watcher out again once an extractor is set.
	/// </summary>
	public override void Process()
	{
		if (IsReady())
		{
			owner.Recalculate();
		}
	}

	public override bool IsReady() => oExtractor != null;

	public override bool IsComplete() => extractedData != null;
}
