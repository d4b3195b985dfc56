/*
 * A grid window. Clicking a cell copies its value into a text box; on closing, the window passes
 * the grid to LabelTextHolder.Store and then clears the shared logger.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MainGridForm : Form
{
    private IContainer components;
    private MenuStrip menuStrip1;
    private DataGridView dataGridView1;
    private Label label1;
    private TextBox textBox1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private DataGridViewCheckBoxColumn checkColumn1;
    private DataGridViewCheckBoxColumn checkColumn2;
    private DataGridViewTextBoxColumn textColumn1;
    private DataGridViewTextBoxColumn textColumn2;
    private DataGridViewTextBoxColumn textColumn3;
    private DataGridViewTextBoxColumn textColumn4;

    public MainGridForm()
    {
        InitializeComponent();
        // Wired after InitializeComponent, because dataGridView1 does not exist before that call.
        dataGridView1.CellClick += new DataGridViewCellEventHandler(OnGridCellClick);
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Store runs while SharedServices.Logger is still set; the logger is cleared only
        // afterward.
        LabelTextHolder.Store(dataGridView1);
        SharedServices.Logger = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
    {
        // Header clicks report an index of -1, which would make the indexer throw, so only body
        // cells get through.
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            // Convert.ToString turns a null cell value into an empty string, so clicking an empty
            // cell clears the box.
            textBox1.Text = System.Convert.ToString(dataGridView1[e.ColumnIndex, e.RowIndex].Value);
        }
    }

    private void InitializeComponent()
    {
        dataGridView1 = new DataGridView();
        textBox1 = new TextBox();
        Controls.Add(dataGridView1);
        Controls.Add(textBox1);
    }
}
