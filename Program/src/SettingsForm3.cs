/*
 * A settings form built around a tab control with several tab pages, which hold text boxes, combo
 * boxes, check boxes, radio buttons and buttons. It is tied to a DataCache owner that is passed to
 * the constructor. The constructor runs InitializeComponent first and then stores the owner in
 * m_parents, which is kept for the life of the form. Dispose releases the components container
 * when one exists, then lets the base Form dispose itself.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class SettingsForm3 : Form
{
	/// <summary>
	/// This is set once, in the constructor, from the lf argument; it stays null if the caller
	/// passes null, because nothing here checks it.
	/// </summary>
	private DataCache m_parents;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.GroupBox groupBox1;

	private System.Windows.Forms.GroupBox groupBox2;

	private System.Windows.Forms.GroupBox groupBox3;

	private System.Windows.Forms.Button btn_ok;

	private System.Windows.Forms.Button btn_close;

	private System.Windows.Forms.Label label3;

	private System.Windows.Forms.TextBox txt_negativeLine;

	private System.Windows.Forms.Button btn_checkLicense;

	private System.Windows.Forms.Label label13;

	private System.Windows.Forms.Label label12;

	private System.Windows.Forms.TextBox textBox_accessKey;

	private System.Windows.Forms.TextBox textBox_secretKey;

	private System.Windows.Forms.Label label11;

	private System.Windows.Forms.TextBox textBoxPinDataSize;

	private System.Windows.Forms.Button btnTest;

	private System.Windows.Forms.Button button10;

	private System.Windows.Forms.Button btn_ver_info;

	/// <summary>
	/// Each ComboBox keeps its own item list and selection, and SelectedIndex is -1 while nothing
	/// is chosen.
	/// </summary>
	private System.Windows.Forms.ComboBox comboBox_projectList_WorkProject;

	private System.Windows.Forms.Label label57;

	private System.Windows.Forms.ComboBox comboBox_projectList_WorkingArea;

	private System.Windows.Forms.Label label59;

	private System.Windows.Forms.Button button9;

	private System.Windows.Forms.TextBox textBox9;

	/// <summary>
	/// A ListBox item list starts empty, so entries exist only after code adds them.
	/// </summary>
	private System.Windows.Forms.ListBox listBoxSearchLIB;

	private System.Windows.Forms.Button buttonLIB_Add;

	private System.Windows.Forms.TextBox txtLIBPath;

	private System.Windows.Forms.Button btnLIB_Save;

	private System.Windows.Forms.GroupBox gbLibraryManager;

	private System.Windows.Forms.Label label22;

	private System.Windows.Forms.TextBox textBox_inputPath;

	private System.Windows.Forms.Button button13;

	private System.Windows.Forms.TextBox textBox_maxCollectedPins;

	private System.Windows.Forms.TextBox textBox_maxCollectedSymbols;

	private System.Windows.Forms.TextBox txt_customerId;

	private System.Windows.Forms.Label label17;

	private System.Windows.Forms.Label label18;

	private System.Windows.Forms.Label label20;

	private System.Windows.Forms.Button btnConnectionTest;

	private System.Windows.Forms.Button btn_Email;

	private System.Windows.Forms.Label label14;

	private System.Windows.Forms.TextBox txt_Email;

	private System.Windows.Forms.Button button24;

	private System.Windows.Forms.Label label29;

	private System.Windows.Forms.GroupBox groupBox6;

	private System.Windows.Forms.Button button27;

	/// <summary>
	/// A TabControl shows one TabPage at a time, so controls on a page that is not selected stay
	/// hidden until that page is chosen.
	/// </summary>
	private System.Windows.Forms.TabControl tabControl1;

	private System.Windows.Forms.TabPage tabPage1;

	private System.Windows.Forms.TabPage tabPage2;

	private System.Windows.Forms.TabPage tabPage3;

	private System.Windows.Forms.Label label10;

	private System.Windows.Forms.Label label31;

	private System.Windows.Forms.TextBox textBox12;

	private System.Windows.Forms.Button button25;

	private System.Windows.Forms.TabPage tabPage_policy;

	private System.Windows.Forms.GroupBox groupBox8;

	private System.Windows.Forms.ComboBox comboBox_lang;

	private System.Windows.Forms.Label label31lang;

	private System.Windows.Forms.Button button3;

	private System.Windows.Forms.Label label16;

	private System.Windows.Forms.TabPage tabPage_debug;

	private System.Windows.Forms.GroupBox groupBox9;

	private System.Windows.Forms.Label label37;

	private System.Windows.Forms.Button button26;

	private System.Windows.Forms.TextBox textBox5;

	private System.Windows.Forms.Button button_ReqTask;

	private System.Windows.Forms.TextBox textBox17;

	private System.Windows.Forms.TabPage tabPage_kdef;

	private System.Windows.Forms.GroupBox groupBox11;

	private System.Windows.Forms.GroupBox gbResultLog;

	private System.Windows.Forms.TextBox tbResultLog;

	private System.Windows.Forms.TextBox textBox15;

	private System.Windows.Forms.Label label38;

	private System.Windows.Forms.Label label2;

	private System.Windows.Forms.Label label1;

	/// <summary>
	/// TextBox.Text is a plain string, so a version typed here and in txt_maxVersion reaches its
	/// readers unparsed.
	/// </summary>
	private System.Windows.Forms.TextBox txt_minVersion;

	private System.Windows.Forms.Button button28;

	private System.Windows.Forms.TextBox txt_maxVersion;

	private System.Windows.Forms.Label label4;

	private System.Windows.Forms.Button button29;

	private System.Windows.Forms.Button button30;

	private System.Windows.Forms.TextBox textBox1;

	private System.Windows.Forms.Label labelLogDir;

	private System.Windows.Forms.Button button_userdefScript;

	private System.Windows.Forms.Label lbl_PDFIdentify;

	private System.Windows.Forms.GroupBox groupBox12;

	private System.Windows.Forms.CheckBox checkBox_DebugMod;

	private System.Windows.Forms.CheckBox checkBox1;

	/// <summary>
	/// These are radio buttons, so if radioButton_Win and radioButton_Xterm share a container,
	/// checking one unchecks the other.
	/// </summary>
	private System.Windows.Forms.RadioButton radioButton_Win;

	private System.Windows.Forms.RadioButton radioButton_Xterm;

	private System.Windows.Forms.Label label28;

	/// <summary>
	/// A new CheckBox has Checked set to false until something sets it otherwise; the same holds
	/// for cb_DataKDebugLog.
	/// </summary>
	private System.Windows.Forms.CheckBox cb_DBDataLog;

	private System.Windows.Forms.CheckBox cb_DataKDebugLog;

	private System.Windows.Forms.Label lbl_ksymversion;

	/// <summary>
	/// lf is the owner this form reports back to.
	/// </summary>
	public SettingsForm3(DataCache lf)
    {
        this.InitializeComponent();

        // The owner is stored after the controls are created.
        this.m_parents = lf;
    }

    protected override void Dispose(bool disposing)
    {
        // components may be null, so the null check keeps Dispose from throwing. When disposing is
        // false, as on a finalizer call, managed objects are left alone and only the base Form's
        // cleanup runs.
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
