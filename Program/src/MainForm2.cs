
public sealed partial class MainForm2 : Form
{
    /// <summary>
    /// Taken from the constructor argument and stored as is; the form neither creates nor disposes
    /// it.
    /// </summary>
    private LoaderAdapter loader;
    /// <summary>
    /// Designer container for components; Dispose releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem menuItem1;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private TreeView treeView1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel statusLabel1;
    private Panel panel1;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.SplitContainer splitContainer3;
    private Panel panel2;
    private ToolStrip toolStrip1;
    private ToolStripButton toolButton1;
    private ToolStripButton toolButton2;
    private ToolStripButton toolButton3;
    private ToolStripMenuItem menuItem2;
    private ToolStripButton toolButton4;
    private ToolStripButton toolButton5;
    private ToolStripButton toolButton6;
    private ToolStripMenuItem menuItem3;
    private ToolStripButton toolButton7;
    private ToolStripMenuItem menuItem4;
    private ToolStripButton toolButton8;
    private ToolStripButton toolButton9;
    private ToolStripLabel toolLabel1;
    private ToolStripMenuItem menuItem5;
    private ToolStripMenuItem menuItem6;
    private ToolStripMenuItem menuItem7;
    private ToolStripMenuItem menuItem8;
    private ToolStripMenuItem menuItem9;
    private ToolStripMenuItem menuItem10;
    private ToolStripSeparator separator1;
    private ToolStripMenuItem menuItem11;
    private MenuStrip menuStrip2;
    private MenuStrip menuStrip3;
    private ToolStripMenuItem menuItem12;
    private ToolStripMenuItem menuItem13;
    private ToolStripMenuItem menuItem14;
    private ToolStripMenuItem menuItem15;
    private ToolStripMenuItem menuItem16;
    private ToolStripMenuItem menuItem17;
    private ToolStripMenuItem menuItem18;
    private ToolStripMenuItem menuItem19;
    private ToolStripMenuItem menuItem20;
    private ToolStripMenuItem menuItem21;
    private ToolStripMenuItem menuItem22;
    private ToolStripMenuItem menuItem23;
    private ToolStripMenuItem menuItem24;
    private ToolStripMenuItem menuItem25;
    private ToolStripMenuItem menuItem26;
    private ToolStripMenuItem menuItem27;
    private ToolStripMenuItem menuItem28;
    private ToolStripMenuItem menuItem29;
    private ToolStripMenuItem menuItem30;
    private ToolStripMenuItem menuItem31;
    private ToolStripMenuItem menuItem32;
    private ToolStripMenuItem menuItem33;
    private ToolStripMenuItem menuItem34;
    private ToolStripMenuItem menuItem35;
    private ToolStripMenuItem menuItem36;
    private ToolStripMenuItem menuItem37;
    private ToolStripMenuItem menuItem38;
    private ToolStripMenuItem menuItem39;
    private StatusStrip statusStrip2;
    private ToolStripStatusLabel statusLabel2;
    private TreeView treeView2;
    private MenuStrip menuStrip4;
    private ToolStripComboBox toolStripComboBox1;
    private ToolStripMenuItem menuItem40;
    private MenuStrip menuStrip5;
    private ToolStripMenuItem menuItem41;
    private ToolStripMenuItem menuItem42;
    private ToolStripMenuItem menuItem43;
    private ToolStripMenuItem menuItem44;
    private ToolStripMenuItem menuItem45;
    private ToolStripMenuItem menuItem46;
    private ToolStripMenuItem menuItem47;
    private ToolStripMenuItem menuItem48;
    private ToolStripSeparator separator2;
    private ToolStripMenuItem menuItem49;
    private ToolStripSeparator separator3;
    private ToolStripMenuItem menuItem50;

    public MainForm2(LoaderAdapter loaderAdapter)
    {
        InitializeComponent();
        // Subscribing must follow InitializeComponent, which creates toolStripComboBox1;
        // subscribing first would throw a NullReferenceException on the null field.
        toolStripComboBox1.SelectedIndexChanged += toolStripComboBox1_SelectedIndexChanged;
        // The loader is stored after the handler is attached; the handler does not read it, so
        // this order does not affect it.
        loader = loaderAdapter;
    }

    /// <summary>
    /// Clears the static SharedServices.State reference when the form closes. base.OnFormClosing is not called,
    /// so FormClosing subscribers are not raised.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Every reader of SharedServices.State sees null from the moment this form starts closing,
        // so such readers must allow for null.
        SharedServices.State = null;
    }

    protected override void Dispose(bool disposing)
    {
        // The designer container's components are freed only on an explicit Dispose and only when
        // the container is present. The base call then releases the form's window and child
        // controls in every case.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Copies the text the combo box shows after a selection change into the status bar; picking an
    /// item shown as Top makes statusLabel1 read Top.
    /// </summary>
    private void toolStripComboBox1_SelectedIndexChanged(object sender, System.EventArgs e) => statusLabel1.Text = toolStripComboBox1.Text;

    /// <summary>
    /// Builds the status label and combo box, places each in its strip, and then adds both strips
    /// to the form. StatusStrip docks to the bottom and ToolStrip to the top by default, so no
    /// positions are set. This method creates none of the other control fields.
    /// </summary>
    private void InitializeComponent()
    {
        statusLabel1 = new ToolStripStatusLabel();
        toolStripComboBox1 = new ToolStripComboBox();
        statusStrip1 = new StatusStrip();
        toolStrip1 = new ToolStrip();
        statusStrip1.Items.Add(statusLabel1);
        toolStrip1.Items.Add(toolStripComboBox1);
        Controls.Add(statusStrip1);
        Controls.Add(toolStrip1);
    }
}
