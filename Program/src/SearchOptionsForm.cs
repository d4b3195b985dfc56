/*
 * A search-options dialog with prefix and suffix text boxes, two groups of radio buttons, a check
 * box and several buttons. The constructor runs InitializeComponent, and Dispose releases the
 * components container when there is one, before the base Form disposes. groupName starts as an
 * empty string and is not changed by any member shown here.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SearchOptionsForm : Form
{
	/// <summary>
	/// Static, so the group name stays the same across every instance of this dialog.
	/// </summary>
	private static string groupName = string.Empty;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Button btn_OK;

	private System.Windows.Forms.Button btn_Cancel;

	private System.Windows.Forms.Button btn_preview;

	private System.Windows.Forms.Button button2;

	private System.Windows.Forms.GroupBox groupBox1;

	private System.Windows.Forms.TextBox txt_suffix;

	private System.Windows.Forms.TextBox txt_prefix;

	private System.Windows.Forms.RadioButton rb_fileName;

	private System.Windows.Forms.RadioButton rb_groupName;

	private System.Windows.Forms.GroupBox groupBox2;

	private System.Windows.Forms.RadioButton radioButton_Lib;

	private System.Windows.Forms.RadioButton radioButton_PartNo;

	private System.Windows.Forms.RadioButton radioButton_MftPartNo;

	private System.Windows.Forms.RadioButton radioButton_USERDATA;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.CheckBox checkBox_addFileName;

	private System.Windows.Forms.Button button1;

	/// <summary>
	/// Creating another instance does not reset groupName, because a static field initializer runs
	/// once for the type, not once for each form.
	/// </summary>
	public SearchOptionsForm()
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
