using System.Windows.Forms;

public sealed partial class MainForm : System.Windows.Forms.Form
{
    public MainForm()
    {
        chc();

        Palette.lbu = previewPanel;

        ViewerState.statusLabel = viewStatusLabel;

        CenterToParent();

        tabLibrary.Enter += cgz;
        tabCreate.Enter += cha;
        tabCreate.Leave += chb;
        tabGraph.Enter += chc;
        tabGraph.Leave += chd;

        previewPanel.Resize += ViewerState.exn;
        previewPanel.MouseDown += ViewerState.exn;
        previewPanel.MouseMove += ViewerState.exo;
        previewPanel.MouseUp += ViewerState.exp;
        previewPanel.MouseWheel += ViewerState.exm;
        previewPanel.MouseEnter += ViewerState.exp;

        Palette.ldd = btnStandardApply;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        ViewerState.evz = null;
        Palette.lbu.Refresh();

        ServiceHolder.documentService = null;
    }

    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TabControl mainTabControl;
    private System.Windows.Forms.TabPage tabCreate;
    private System.Windows.Forms.TabPage tabLibrary;
    private System.Windows.Forms.StatusStrip mainStatusStrip;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel previewPanel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ListBox listBox1;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private System.Windows.Forms.ToolStripMenuItem menuItem1;
    private System.Windows.Forms.ToolStripMenuItem menuItem2;
    private System.Windows.Forms.ToolStripMenuItem menuItem3;
    private System.Windows.Forms.ToolStripMenuItem menuItem4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.ListBox listBox2;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button btnStandardApply;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.TabPage tabGraph;
    private System.Windows.Forms.ListBox listBox3;
    private System.Windows.Forms.ToolStripMenuItem menuItem5;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.ToolStripMenuItem menuItem6;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.StatusStrip statusStrip2;
    private System.Windows.Forms.ToolStripStatusLabel viewStatusLabel;
    private System.Windows.Forms.TabControl tabControl2;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.RadioButton radioButton1;
    private System.Windows.Forms.RadioButton radioButton2;
    private System.Windows.Forms.RadioButton radioButton3;
    private System.Windows.Forms.RadioButton radioButton4;
    private System.Windows.Forms.RadioButton radioButton5;
    private System.Windows.Forms.RadioButton radioButton6;
    private System.Windows.Forms.RadioButton radioButton7;
    private System.Windows.Forms.RadioButton radioButton8;
    private System.Windows.Forms.RadioButton radioButton9;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.TextBox textBox5;
    private System.Windows.Forms.TextBox textBox6;
    private System.Windows.Forms.TextBox textBox7;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button button9;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Button button11;
    private System.Windows.Forms.TextBox textBox8;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.RadioButton radioButton10;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.RadioButton radioButton11;
    private System.Windows.Forms.Button button12;
    private System.Windows.Forms.Button button13;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Button button14;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox textBox9;
    private System.Windows.Forms.TextBox textBox10;
    private System.Windows.Forms.Button button15;
    private System.Windows.Forms.Button button16;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.Button button17;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.Button button18;
    private System.Windows.Forms.Button button19;
    private System.Windows.Forms.Button button20;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.GroupBox groupBox9;
    private System.Windows.Forms.Button button21;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.GroupBox groupBox11;
    private System.Windows.Forms.Button button22;
    private System.Windows.Forms.Button button23;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.RadioButton radioButton12;
    private System.Windows.Forms.RadioButton radioButton13;
    private System.Windows.Forms.GroupBox groupBox12;
    private System.Windows.Forms.Button button24;
    private System.Windows.Forms.Button button25;
    private System.Windows.Forms.Button button26;
    private System.Windows.Forms.TextBox textBox11;
    private System.Windows.Forms.TextBox textBox12;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.GroupBox groupBox13;
    private System.Windows.Forms.Button button27;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox textBox13;
    private System.Windows.Forms.GroupBox groupBox14;
    private System.Windows.Forms.GroupBox groupBox15;
    private System.Windows.Forms.GroupBox groupBox16;
    private System.Windows.Forms.Button button28;
    private System.Windows.Forms.Button button29;
    private System.Windows.Forms.Button button30;
    private System.Windows.Forms.Button button31;
    private System.Windows.Forms.Button button32;
    private System.Windows.Forms.Button button33;
    private System.Windows.Forms.Button button34;
    private System.Windows.Forms.Button button35;
    private System.Windows.Forms.Button button36;
    private System.Windows.Forms.Button button37;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.GroupBox groupBox17;
    private System.Windows.Forms.Button button38;
    private System.Windows.Forms.GroupBox groupBox18;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox textBox14;
    private System.Windows.Forms.TextBox textBox15;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox textBox16;
    private System.Windows.Forms.TextBox textBox17;
    private System.Windows.Forms.Button button39;
    private System.Windows.Forms.ToolStripMenuItem menuItem7;
    private System.Windows.Forms.Button button40;
    private System.Windows.Forms.Button button41;
    private System.Windows.Forms.Button button42;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.GroupBox groupBox19;
    private System.Windows.Forms.Button button43;
    private System.Windows.Forms.Button button44;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox textBox18;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox textBox19;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox textBox20;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox textBox21;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.GroupBox groupBox20;
    private System.Windows.Forms.Button button45;

    private void chc()
    {
        tabCreate = new TabPage();
        tabLibrary = new TabPage();
        previewPanel = new Panel();
        btnStandardApply = new Button();
        tabGraph = new TabPage();
        viewStatusLabel = new ToolStripStatusLabel();
        mainTabControl = new TabControl();
        mainStatusStrip = new StatusStrip();
        mainTabControl.TabPages.Add(tabCreate);
        mainTabControl.TabPages.Add(tabLibrary);
        Controls.Add(previewPanel);
        Controls.Add(btnStandardApply);
        mainTabControl.TabPages.Add(tabGraph);
        mainStatusStrip.Items.Add(viewStatusLabel);
        Controls.Add(mainTabControl);
        Controls.Add(mainStatusStrip);
    }
}
