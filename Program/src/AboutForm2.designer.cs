public sealed partial class AboutForm2 : System.Windows.Forms.Form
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

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label pnlHeader1;
    private System.Windows.Forms.Label pnlHeader2;
    private System.Windows.Forms.Label pnlHeader5;
    private System.Windows.Forms.Label pnlHeader6;
    private System.Windows.Forms.Label pnlHeader7;
    private System.Windows.Forms.PictureBox pbCallout;
    private System.Windows.Forms.PictureBox pbDim;
    private System.Windows.Forms.Label lblCallout;
    private System.Windows.Forms.Label lblDim;

    private void cmf()
    {
    }
}
