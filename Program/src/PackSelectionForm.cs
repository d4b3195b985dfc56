using Builder.Base.db;

public sealed partial class PackSelectionForm : Form
{
    /// <summary>
    /// This field is static, so each new form replaces the pack seen by any earlier one, and the
    /// reference outlives the form.
    /// </summary>
    private static dbPack currentPack;
    private System.ComponentModel.IContainer components;
    private CheckBox checkBox1;
    private Button button1;

    public PackSelectionForm(dbPack pack)
    {
        currentPack = pack;
        // The pack is stored before InitializeComponent runs, so it is already set while the
        // controls are built.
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
