/*
 * Offers a mode choice through a combo box, two radio buttons and a check box, and keeps the grid
 * host it was opened for. Disposal frees only the components container.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class ModeSelectForm : Form
{
    /// <summary>
    /// Dispose does not touch this reference, so the caller keeps ownership of the host.
    /// </summary>
    private GridHost gridHost;
    private IContainer components;
    private Label label1;
    private ComboBox comboBox1;
    private Button button1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private CheckBox checkBox1;
    private Label label2;
    private Button button2;

    /// <summary>
    /// The host is stored after the designer setup, so it is null during InitializeComponent.
    /// </summary>
    public ModeSelectForm(GridHost host)
    {
        InitializeComponent();
        gridHost = host;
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
