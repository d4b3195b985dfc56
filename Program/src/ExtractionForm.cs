using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.Logging;
using Builder.PDF.Core;
public sealed partial class ExtractionForm : Form
{
    private Builder.PDF.Core.PDFExtractionData extractionData;
    private IContainer components = null;
    private Label firstLabel;
    private TextBox firstTextBox;
    private Label secondLabel;
    private TextBox secondTextBox;
    private Label thirdLabel;
    private Button okButton;
    private Button cancelButton;
    private GroupBox firstGroupBox;
    private Label fourthLabel;
    private TextBox thirdTextBox;
    private Label fifthLabel;
    private TextBox fourthTextBox;
    private Label sixthLabel;
    private GroupBox secondGroupBox;

    public ExtractionForm(Builder.PDF.Core.PDFExtractionData extractionData)
    {

        // The controls are built before the data is stored.
        fhk();

        this.extractionData = extractionData;
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void fhk()
    {
    }
}
