/*
 * A dialog with four radio buttons and OK and Cancel buttons. The constructor runs
 * InitializeComponent, and Dispose releases the components container when it is present, then
 * calls the base Form's Dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class RadioChoiceForm : Form
{
    /// <summary>
    /// Holds the mode chosen in this dialog.
    /// </summary>
    private DisplayOptions.ProjectOptions m_Mode;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.RadioButton rb_KFileCreate;

    private System.Windows.Forms.RadioButton rb_KFileAddAttr;

    private System.Windows.Forms.RadioButton rb_KFileAddPart;

    private System.Windows.Forms.RadioButton rb_KFileBuildIABlock;

    private System.Windows.Forms.Button btn_OK;

    private System.Windows.Forms.Button btn_Cancel;

    /// <summary>
    /// m_Mode is not set here, so it starts at the default value of DisplayOptions.ProjectOptions,
    /// which is 0.
    /// </summary>
    public RadioChoiceForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }
}
