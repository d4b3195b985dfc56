using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// These flags are static, so every MainForm instance shares them.
    /// </summary>
    private static bool isInitialized;
    private static bool isBusy;
    private static bool isLoading;
    private static bool isUpdating;
    private static int currentIndex;
}
