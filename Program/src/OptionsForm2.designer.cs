public sealed partial class OptionsForm2 : System.Windows.Forms.Form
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

    private System.Windows.Forms.Button PAD_SEL;
    private System.Windows.Forms.Button COMPARE_PAD;
    private System.Windows.Forms.Button SWAP_PAD;
    private System.Windows.Forms.TextBox TB_PAD_SIZE;
    private System.Windows.Forms.TextBox TB_PIN_TYPE;
    private System.Windows.Forms.Button OPEN_IMAGE_FILES;
    private System.Windows.Forms.Button NEW_FILE;
    private System.Windows.Forms.TextBox PAD_COMP_NAME;
    private System.Windows.Forms.TextBox PAD_APP_NAME;
    private System.Windows.Forms.TextBox edLef;
    private System.Windows.Forms.TextBox edNum;
    private System.Windows.Forms.TextBox edLay;
    private System.Windows.Forms.TextBox edVal;
    private System.Windows.Forms.Button BTN_STAY_TOP;
    private System.Windows.Forms.Button BTN_SAVE_MULTIPLE_PAD;
    private System.Windows.Forms.Button New_shape;
    private System.Windows.Forms.GroupBox GroupBox1;
    private System.Windows.Forms.CheckBox chkOption1;
    private System.Windows.Forms.CheckBox chkOption2;
    private System.Windows.Forms.CheckBox chkOption3;
    private System.Windows.Forms.GroupBox GroupBox6;
    private System.Windows.Forms.RadioButton rbOpaque;
    private System.Windows.Forms.RadioButton rbCircle;
    private System.Windows.Forms.RadioButton rbConvex;
    private System.Windows.Forms.RadioButton rbRect;
    private System.Windows.Forms.RadioButton rbSquare;
    private System.Windows.Forms.RadioButton rbTwoPoint;
    private System.Windows.Forms.RadioButton rbLine;
    private System.Windows.Forms.RadioButton rbStepWire;
    private System.Windows.Forms.RadioButton rbPolyGon;
    private System.Windows.Forms.GroupBox GroupBox2;
    private System.Windows.Forms.Button btnCreatePad;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox edPad;
    private System.Windows.Forms.TextBox edUnit;

    private void bzw()
    {
    }
}
