/*
 * Tab handlers for the main window. Entering the library or create tab copies that tab's caption
 * into the view status label, and leaving create clears it. Entering the graph tab resumes
 * ViewerState drawing and leaving it pauses drawing.
 */
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    private static bool isInitialized;
    private static bool isBusy;
    private static bool isLoading;
    private static bool isUpdating;
    private static int currentIndex;

    private void cgz(object sender, System.EventArgs e) => viewStatusLabel.Text = tabLibrary.Text;

    private void cha(object sender, System.EventArgs e) => viewStatusLabel.Text = tabCreate.Text;

    /// <summary>
    /// Leaving create empties the label so it stops showing that tab's caption.
    /// </summary>
    private void chb(object sender, System.EventArgs e) => viewStatusLabel.Text = string.Empty;

    /// <summary>
    /// Entering the graph tab starts drawing again.
    /// </summary>
    private void chc(object sender, System.EventArgs e)
    {
        ViewerState.isPaused = false;
        ViewerState.needsRedraw = true;
    }

    private void chd(object sender, System.EventArgs e) => ViewerState.isPaused = true;
}
