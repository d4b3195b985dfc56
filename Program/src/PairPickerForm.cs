/*
 * A form that lists two string arrays in two list boxes, summaries in one and details in the
 * other, and preselects the first entry of each. The constructor must call InitializeComponent
 * first, because that creates the list boxes the loops fill; selection is skipped for an empty
 * list, since there is no index 0 to select.
 */
using System;
using System.Windows.Forms;

public sealed partial class PairPickerForm : Form
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ListBox lb_summary;

	private System.Windows.Forms.ListBox lb_details;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.Label label2;

	private System.Windows.Forms.Button btn_Close;

	public PairPickerForm(string[] summary_strings, string[] details_strings)
    {
        this.InitializeComponent();

        for (int i = 0; i < summary_strings.Length; i++)
        {
            // Trim(' ') strips only spaces, so " R1 " becomes "R1" but a tab stays.
            lb_summary.Items.Add(summary_strings[i].Trim(' '));
        }
        for (int i = 0; i < details_strings.Length; i++)
        {
            lb_details.Items.Add(details_strings[i].Trim(' '));
        }
        if (lb_summary.Items.Count > 0)
        {
            lb_summary.SetSelected(0, true);
        }
        if (lb_details.Items.Count > 0)
        {
            lb_details.SetSelected(0, true);
        }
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
        lb_summary = new ListBox();
        lb_details = new ListBox();
        Controls.Add(lb_summary);
        Controls.Add(lb_details);
    }
}
