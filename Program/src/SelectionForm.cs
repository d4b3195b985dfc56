/*
 * A form with category and keyword checklists and apply, remove and close buttons, tied to a
 * LoaderAdapter parent. The category passed in goes to a static field, so every SelectionForm sees
 * the value from the most recently constructed one.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;

public sealed partial class SelectionForm : Form
{
	private LoaderAdapter m_Parent;

	/// <summary>
	/// Starts equal to ProjectFileInfo.ProjectExtension but is held separately, so reassigning one
	/// leaves the other unchanged.
	/// </summary>
	private string m_KType = "Kdef18.dat";

	private static int m_categ;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Button btn_Apply;

	private System.Windows.Forms.Button btn_Remove;

	private System.Windows.Forms.Button btn_Close;

	private System.Windows.Forms.CheckedListBox chk_CategList;

	private System.Windows.Forms.Label m_title;

	private System.Windows.Forms.Button btn_ApplySearch;

	private System.Windows.Forms.Button btn_RemoveSearch;

	private System.Windows.Forms.Button btn_Search_Close;

	private System.Windows.Forms.CheckedListBox chk_SearchKeyword;

	private System.Windows.Forms.Label labelKeyword;

	public SelectionForm(int categ, LoaderAdapter mf1)
    {
        this.InitializeComponent();
        m_categ = categ;
        m_Parent = mf1;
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
