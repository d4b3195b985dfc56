using System.Windows.Forms;

public sealed partial class ConfirmForm : System.Windows.Forms.Form
{
    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    private Button btnOK;
    private Label Label1;
    private GroupBox GroupBox1;
    private RadioButton rbAll;
    private Button btnCreate;
    private Button btnSkip;

    /// <summary>
    /// OK answers the question (the start then opens ProgressForm); closing the window declines.
    /// </summary>
    private void cnn()
    {
        btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        Controls.Add(btnOK);
        AcceptButton = btnOK;
    }
}
