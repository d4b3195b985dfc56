using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Schema;
using Builder.Base.Logging;

public sealed partial class OptionsDialog : Form
{
    private bool changesAllowed = true;
    private IContainer components = null;
    private CheckBox firstOptionCheckBox = null;
    private CheckBox secondOptionCheckBox = null;
    private CheckBox thirdOptionCheckBox = null;
    private CheckBox fourthOptionCheckBox = null;
    private Label messageLabel = null;
    private Button okButton = null;
    private Button cancelButton = null;
    private CheckBox extraOptionCheckBox = null;
    private RichTextBox noteTextBox = null;
    private CheckBox detailCheckBox = null;
    private RichTextBox detailTextBox = null;

    /// <summary>
    /// Same as calling the two-argument constructor with allowChanges set to true.
    /// </summary>
    public OptionsDialog(int mode) : this(mode, true)
    {
    }

    public OptionsDialog(int mode, bool allowChanges)
    {
        // The controls are built first, because the mode check below sets properties on
        // extraOptionCheckBox.
        ezf();

        // Only mode 1 shows the extra option, and it starts checked; any other mode leaves the
        // designer settings as they are.
        if (mode == 1)
        {
            extraOptionCheckBox.Visible = true;
            extraOptionCheckBox.Checked = true;
        }

        changesAllowed = allowChanges;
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

    private void ezf()
    {
        extraOptionCheckBox = new CheckBox();
        Controls.Add(extraOptionCheckBox);
    }
}
