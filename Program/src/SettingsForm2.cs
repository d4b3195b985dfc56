using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class SettingsForm2 : Form
{
    private LoaderAdapter loader;
    private IContainer components = null;
    private TabControl tabControl;
    private TabPage firstTabPage;
    private ListBox firstListBox;
    private PictureBox firstPictureBox;
    private Button firstButton;
    private ListBox secondListBox;
    private Button secondButton;
    private TabPage secondTabPage;
    private TabPage thirdTabPage;
    private Button thirdButton;
    private ListBox thirdListBox;
    private Button fourthButton;
    private PictureBox secondPictureBox;
    private ListBox fourthListBox;
    private Button fifthButton;
    private ListBox fifthListBox;
    private Button sixthButton;
    private PictureBox thirdPictureBox;
    private ListBox sixthListBox;
    private TabPage fourthTabPage;
    private Button seventhButton;
    private Button eighthButton;
    private ListBox seventhListBox;
    private PictureBox fourthPictureBox;
    private ListBox eighthListBox;

    /// <summary>
    /// The form is built before it is centred, so the centring uses the final size.
    /// </summary>
    internal SettingsForm2(LoaderAdapter loader)
    {
        fbi();
        CenterToParent();
        // The loader is only stored here, after the controls exist.
        this.loader = loader;
    }

    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from the finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void fbi()
    {
    }
}
