/*
 * A dialog form whose constructor builds its controls through InitializeComponent and then centres
 * itself on its parent. Dispose releases the components container when there is one, before the
 * base Form disposes itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.db;




public sealed partial class ComparisonDialog : Form
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Button btn_ok;

	private System.Windows.Forms.Button btn_Cancel;

	private System.Windows.Forms.Button btn_preview;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.GroupBox groupBox1;

	private System.Windows.Forms.CheckBox cb_syncpin;

	private System.Windows.Forms.CheckBox cb_centerpin;

	private System.Windows.Forms.Button btn_abc_sort;

	private System.Windows.Forms.TextBox txt_abspath_box_height;

	private System.Windows.Forms.TextBox txt_space_box_height;

	public ComparisonDialog()
    {
        this.InitializeComponent();

        // Centers the dialog on its parent while it is being constructed.
        base.CenterToParent();
    }

    protected override void Dispose(bool disposing)
    {
        // components may be null, so the check keeps Dispose from throwing. When disposing is
        // false, as on a finalizer call, the managed container is not touched.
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
