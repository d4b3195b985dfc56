/*
 * A form that shows a grid and keeps a static reference to a caller-supplied DataGridView; because
 * the field is static, every instance shares it and the most recently constructed form sets it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base.db;

public sealed partial class GridSelectionForm : Form
{
	private static DataGridView dataGridView_selectObject;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.GroupBox groupBox1;

	private System.Windows.Forms.RadioButton rb_selectA04A05;

	private System.Windows.Forms.Button btn_OK;

	private System.Windows.Forms.Button btn_Cancel;

	private System.Windows.Forms.Button btn_preview;

	public GridSelectionForm(System.Windows.Forms.DataGridView setdataGrindView)
    {
        this.InitializeComponent();
        
		// Replaces the grid InitializeComponent stored here; the form's Controls still hold that
		// created grid, not the caller's.
		GridSelectionForm.dataGridView_selectObject = setdataGrindView;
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
		dataGridView_selectObject = new DataGridView();
		Controls.Add(dataGridView_selectObject);
	}
}
