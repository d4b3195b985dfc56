/*
 * A form with two list boxes, a label and several buttons, whose constructor only runs
 * InitializeComponent. Dispose releases the components container when one exists, then lets the
 * base Form dispose itself.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ListPickerForm2 : Form
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Button btn_selectallNet;

	private System.Windows.Forms.Label label8;

	private System.Windows.Forms.Button btn_select_net_Close;

	private System.Windows.Forms.ListBox lb_setNet_All;

	private System.Windows.Forms.Button btn_clearallnet;

	private System.Windows.Forms.Button btn_removeselect;

	private System.Windows.Forms.ListBox lb_removeNet;

	public ListPickerForm2()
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
