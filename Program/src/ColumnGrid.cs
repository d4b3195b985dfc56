/*
 * Wraps a caller-supplied DataGridView with per-instance state: row add, update and delete flags,
 * a fixed list of twenty column names, and copy counters that both start at 1.
 */
using System.Windows.Forms;

public sealed class ColumnGrid
{
    private DataGridView dataGridView_selectObject;

	private bool addRow;

	private bool updateRow;

	private bool deleteRow;

	private string[] colItemHeader = new string[]
	{
		"colId",
        "colEnable",
		"dataInfo",
		"colPartNumber",
		"colPartName",
		"colMfrNumber",
		"colMfrName",
		"colSkt",
		"colManSkt",
		"colem",
		"colStatus",
		"device_type",
		"section_devicetypeOnly_input",
		"section_devicetypeOnly_output",
		"device_keyword",
		"colPnerr",
		"colData_refdes",
		"devicetype_only",
		"colImp",
		"COL_INFO"
	};

	private int copyingRowIdx = 1;

	private int numberOfRowsCopied = 1;

	/// <summary>
	/// DataGridView is a class, so this keeps a reference and later changes act on the caller's
	/// control.
	/// </summary>
	public ColumnGrid(DataGridView dataGridView)
	{
		this.dataGridView_selectObject = dataGridView;
	}
}
