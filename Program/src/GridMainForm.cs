/*
 * A form that hosts two DataGridView pin grids, an input grid and an output grid, and implements
 * several handler interfaces through small members. Callers use these members to bind a document
 * host, load a table into the input grid, attach a processor and run it, and trigger rebuilds or
 * repaints. The constructor creates both grids and adds them to the form, stores the caller's tool
 * strip, then turns on automatic column generation for both grids. LoadTable with a table records
 * the column kind in m_marker and binds the table to the input grid only; nothing here gives the
 * output grid a data source. Flush and Commit end any cell edit in progress in both grids. Attach
 * and Detach share the processor field.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;

public sealed partial class GridMainForm : System.Windows.Forms.Form, IPinPanelHandler, IPinHandler, IActionHandler, ITableImporter, IDesignObject
{
	private System.Windows.Forms.ToolStrip m_toolstrip;

	private PartView m_menu;

	/// <summary>
	/// The grid host is created together with the form, before the constructor body runs.
	/// </summary>
	private GridHost m_grid = new GridHost();

	private GridColumnHolder m_menuhelp;

	/// <summary>
	/// The ColumnGrid wrapper assigns column names by position, so its header order has to match
	/// the columns of the grid it wraps.
	/// </summary>
	private ColumnGrid m_KDesignSimulation;

	private ColumnType m_marker;

	private DocumentHost m_childForm;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.DataGridView grd_itemview_in;

	private System.Windows.Forms.DataGridView grd_itemview_out;

	private System.Windows.Forms.ToolStripMenuItem docToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;

	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

	private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

	private System.Windows.Forms.ToolStripSeparator toolStripSep1;

	private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;

	private System.Windows.Forms.ToolStripSeparator toolStripSep2;

	private System.Windows.Forms.ToolStripMenuItem toolbarToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem suppotToolStripMenuItem;

	private System.Windows.Forms.ToolStripSeparator toolStripSep3;

	private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

	private System.Windows.Forms.ToolStripSeparator toolStripSep4;

	private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;

	private System.Windows.Forms.ContextMenuStrip m_cmenu_in;

	private System.Windows.Forms.ContextMenuStrip m_cmenu_out;

	private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem pasteDauToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem cToolStripMenuItem1;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_displayname;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_name;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_kind;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_selected;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_IO;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_hiddenOption;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_pinNumberOption;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_pinNameOption;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_shape;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_side;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_load_x;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_load_y;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_text_dx;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_text_dy;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_width;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_height;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_angle;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_angleSide;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_point;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_standard;

	private System.Windows.Forms.DataGridViewTextBoxColumn colIn_vc;

	private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem unplacedComponentsToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem hiddenInjectedToolStripMenuItem;

	private System.Windows.Forms.ToolStripMenuItem onThisSymbolToolStripMenuItem;

	/// <summary>
	/// msp1 is a tool strip owned by the caller; this form keeps a reference to it and does not
	/// create its own.
	/// </summary>
	public GridMainForm(System.Windows.Forms.ToolStrip msp1)
    {
        // The designer controls must exist before makeGrid runs, because makeGrid may use them.
        this.InitializeComponent();
        // The tool strip is assigned before makeGrid so that the strip is already set when the
        // grid is built.
        m_toolstrip = msp1;
        this.makeGrid();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// This is null until Attach(p0) is called, and it becomes null again after Detach; the
	/// parameterless Attach checks for that.
	/// </summary>
	private ProcessorBase processor;

	/// <summary>
	/// This replaces any host bound earlier, so only the most recent one is kept.
	/// </summary>
	public void Bind(DocumentHost host) => m_childForm = host;

	/// <summary>
	/// Select() activates the input grid control itself without choosing any row, and source and
	/// item are ignored.
	/// </summary>
	public void OnSelected(EventSource source, object item) => grd_itemview_in.Select();

	/// <summary>
	/// ClearSelection deselects every cell, row and column of the input grid, whatever item is
	/// passed.
	/// </summary>
	public void OnDeselected(EventSource source, object item) => grd_itemview_in.ClearSelection();

	/// <summary>
	/// EndEdit commits the value of a cell that is being edited, so a value that was typed but not
	/// yet committed reaches the bound data. Both grids are ended in turn.
	/// </summary>
	public void Flush()
	{
		grd_itemview_in.EndEdit();
		grd_itemview_out.EndEdit();
	}

	/// <summary>
	/// Assigning DataSource replaces the input grid's data, and because makeGrid enabled
	/// AutoGenerateColumns, the grid builds one column per DataTable column. A null table clears
	/// the binding.
	/// </summary>
	public void LoadTable(System.Data.DataTable table, ColumnType kind)
	{
		m_marker = kind;
		grd_itemview_in.DataSource = table;
	}

	/// <summary>
	/// This overload loads no table; it only reruns makeGrid, exactly as Rebuild does.
	/// </summary>
	public void LoadTable() => makeGrid();

	/// <summary>
	/// This stores p0 and replaces any processor attached before.
	/// </summary>
	public void Attach(ProcessorBase p0) => processor = p0;

	/// <summary>
	/// The null-conditional call does nothing when no processor is attached, including after
	/// Detach.
	/// </summary>
	public void Attach() => processor?.Process();

	public void Detach() => processor = null;

	public void Rebuild() => makeGrid();

	/// <summary>
	/// Refresh repaints only the input grid; the output grid is not redrawn.
	/// </summary>
	public void Recalculate() => grd_itemview_in.Refresh();

	public void Commit() => Flush();

	private void InitializeComponent()
	{
		grd_itemview_in = new DataGridView();
		grd_itemview_out = new DataGridView();
		Controls.Add(grd_itemview_in);
		Controls.Add(grd_itemview_out);
	}

	/// <summary>
	/// Both pin grids take their columns from the table they are given.
	/// </summary>
	private void makeGrid()
	{
		// With automatic generation on, a DataSource assigned later creates the grid's columns
		// from the table's columns, in table order.
		grd_itemview_in.AutoGenerateColumns = true;
		grd_itemview_out.AutoGenerateColumns = true;
	}
}
