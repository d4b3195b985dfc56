/*
 * A form that shows a multi-line message as one list entry per line and keeps a ColumnNames
 * reference.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Builder.Base.db;

public sealed partial class TextViewerForm : Form
{
	private ColumnNames m_ctrl;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ListBox lb_MsgInfo;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.Button btn_close;

	private System.Windows.Forms.Button btn_save;

	public TextViewerForm(ColumnNames actrl, string msg)
    {
        this.InitializeComponent();
        m_ctrl = actrl;
        StringReader sr = new StringReader(msg);
        string line;
        // ReadLine splits on \n, \r or \r\n and returns null at the end, so "a\r\n\nb" adds three
        // items with the middle one empty, and an empty message adds none.
        while ((line = sr.ReadLine()) != null)
        {
            lb_MsgInfo.Items.Add(line);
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
        lb_MsgInfo = new ListBox();
        Controls.Add(lb_MsgInfo);
    }
}
