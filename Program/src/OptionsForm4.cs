/*
 * A form holding two check boxes. Its constructor runs InitializeComponent, and Dispose frees the
 * components container, if there is one, before the base Form disposes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Builder.Base;
using Builder.Base.db;

public sealed partial class OptionsForm4 : Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox cb_AbsPath;
    private System.Windows.Forms.CheckBox cb_Uc;
    public OptionsForm4()
    {
        InitializeComponent();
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
