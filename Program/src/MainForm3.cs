/*
 * Builds the main window: a menu strip whose import item opens the online library import form, two
 * tool strips painted by one shared renderer that fills checked toggle buttons, and a combo box
 * that ignores the mouse wheel. The form implements its interfaces through one-line members that
 * forward to Form methods (Refresh, Activate, Enabled, Visible), to an attached ProcessorBase, or
 * to the timer and the loaded flag. Setup runs in a fixed order: InitializeComponent creates the
 * controls, the renderer is assigned, InitializeState sets the title and marks the form loaded,
 * and the wheel handler is hooked last. An import goes from the menu click, which fetches the
 * library service from Palette.lfj, to an awaited access check, and then to a single live import
 * form.
 */
using Builder.Base;
using Builder.Base.Logging;
using Builder.LormeVik;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm3 : Form, IPanelController, IDesignObject, ISwitchable, IPinHandler, IActionHandler, IChangeListener
{
    private CatalogService catalogService;

    private ExplorerForm explorerForm;

    private MainForm partForm;

    private LayerListForm layerSelectForm;

    /// <summary>
    /// Assigned in the import menu item's click handler just before OpenImportForm runs. That
    /// method reads it twice, once for the access check and once for the client it gives the import
    /// form.
    /// </summary>
    private LibraryService libraryService;

    /// <summary>
    /// Replaced on each call to Bind, so only the most recent host is kept.
    /// </summary>
    private DocumentHost documentHost;

    private DisplayOptions.SearchService searchService;

    /// <summary>
    /// Set by gnj at the same moment the timer interval is taken from ExtractionBase.timeoutMs.
    /// </summary>
    private ExtractionBase extraction;

    private GridMainForm gridForm;

    /// <summary>
    /// Created in InitializeComponent before any other control. Start and Stop toggle it, and gnj
    /// sets its Interval.
    /// </summary>
    private Timer timer;

    /// <summary>
    /// Wrapped in a new LoaderImpl for every import form that OpenImportForm creates.
    /// </summary>
    private LoaderAdapter loaderAdapter;

    private MdiLayout mdiLayout;

    /// <summary>
    /// Set true by InitializeState and Commit and cleared by Reset.
    /// </summary>
    private bool loaded;

    private SelectionForm selectionForm;

    /// <summary>
    /// Starts null, so the first import has nothing to close.
    /// </summary>
    private Builder.LormeVik.UI.ULImportForm importForm = null;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set as MainMenuStrip in InitializeComponent and holds menuItem1, the online import entry.
    /// </summary>
    private MenuStrip menuStrip1;

    /// <summary>
    /// Its click handler first refreshes libraryService from Palette.lfj and then calls
    /// OpenImportForm, so each click uses whatever service is current at that moment.
    /// </summary>
    private ToolStripMenuItem menuItem1;

    private ToolStripMenuItem menuItem2;

    private ToolStripMenuItem menuItem3;

    private ToolStripMenuItem menuItem4;

    private ToolStripMenuItem menuItem5;

    private ToolStripMenuItem menuItem6;

    private ToolStripMenuItem menuItem7;

    private ToolStripMenuItem menuItem8;

    private ToolStripMenuItem menuItem9;

    private ToolStripMenuItem menuItem10;

    private ToolStripMenuItem menuItem11;

    private ToolStripMenuItem menuItem12;

    private ToolStripMenuItem menuItem13;

    private ToolStripMenuItem menuItem14;

    private ToolStripMenuItem menuItem15;

    private ToolStripMenuItem menuItem16;

    private ToolStripMenuItem menuItem17;

    private ToolStripMenuItem menuItem18;

    private ToolStripMenuItem menuItem19;

    private ToolStripMenuItem menuItem20;

    private ToolStripMenuItem menuItem21;

    private ToolStripMenuItem menuItem22;

    private ToolStrip toolStrip1;

    private ToolStripButton toolButton1;

    private ToolStripButton toolButton2;

    private ToolStripButton toolButton3;

    private ToolStripSeparator separator1;

    private ToolStripButton toolButton4;

    private ToolStripButton toolButton5;

    private ToolStripButton toolButton6;

    private ToolStripSeparator separator2;

    private ToolStripButton toolButton7;

    private ToolStripMenuItem menuItem23;

    private ToolStripMenuItem menuItem24;

    private ToolStripMenuItem menuItem25;

    private ToolStripMenuItem menuItem26;

    private ToolStripMenuItem menuItem27;

    private ToolStrip toolStrip2;

    private ToolStripLabel toolLabel1;

    private ToolStripComboBox toolCombo1;

    /// <summary>
    /// Hosts toolCombo3 and shares the highlight renderer with toolStrip5.
    /// </summary>
    private ToolStrip toolStrip3;

    private ToolStripMenuItem menuItem28;

    private ToolStripMenuItem menuItem29;

    private ToolStripTextBox toolTextBox1;

    private ToolStripMenuItem menuItem30;

    private ToolStripMenuItem menuItem31;

    private ToolStripSeparator separator3;

    private ToolStrip toolStrip4;

    private ToolStripLabel toolLabel2;

    private ToolStripComboBox toolCombo2;

    private ToolStripPanel toolStripPanel1;

    private ToolStripPanel toolStripPanel2;

    private ToolStripPanel toolStripPanel3;

    private ToolStripPanel toolStripPanel4;

    private HelpProvider helpProvider1;

    private ToolStripSeparator separator4;

    private ToolStripMenuItem menuItem32;

    private ToolStripMenuItem menuItem33;

    private ToolStripSeparator separator5;

    private ToolStripMenuItem menuItem34;

    private ToolStripSeparator separator6;

    private ToolStripMenuItem menuItem35;

    private ToolStripMenuItem menuItem36;

    private ToolStripMenuItem menuItem37;

    private ToolStripMenuItem menuItem38;

    private ToolStripMenuItem menuItem39;

    private ToolStripMenuItem menuItem40;

    private ToolStripMenuItem menuItem41;

    private ToolStripSeparator separator7;

    private ToolStripMenuItem menuItem42;

    private ToolStripMenuItem menuItem43;

    private ToolStripMenuItem menuItem44;

    private ToolStripMenuItem menuItem45;

    private ToolStripSeparator separator8;

    private ToolStripMenuItem menuItem46;

    private ToolStripSeparator separator9;

    private ToolStripMenuItem menuItem47;

    private ToolStripMenuItem menuItem48;

    private ToolStripSeparator separator10;

    private ToolStripMenuItem menuItem49;

    private ToolStripMenuItem menuItem50;

    private ToolStripMenuItem menuItem51;

    private ToolStripMenuItem menuItem52;

    private ToolStripMenuItem menuItem53;

    private ToolStripMenuItem menuItem54;

    private ToolStripMenuItem menuItem55;

    private ToolStripMenuItem menuItem56;

    private ToolStripMenuItem menuItem57;

    private ToolStripMenuItem menuItem58;

    private ToolStripMenuItem menuItem59;

    private ToolStripMenuItem menuItem60;

    private ToolStripMenuItem menuItem61;

    private ToolStripMenuItem menuItem62;

    private ToolStripMenuItem menuItem63;

    private ToolStripMenuItem menuItem64;

    private ToolStripMenuItem menuItem65;

    private ToolStripMenuItem menuItem66;

    private ToolStripMenuItem menuItem67;

    private ToolStripMenuItem menuItem68;

    private ToolStripButton toolButton8;

    private StatusStrip statusStrip1;

    private ToolStripStatusLabel statusLabel1;

    private ToolStripButton toolButton9;

    private ToolStripButton toolButton10;

    private ToolStripButton toolButton11;

    private ToolStripSeparator separator11;

    private ToolStripSeparator separator12;

    private ToolStripButton toolButton12;

    private ToolStripButton toolButton13;

    private ToolStripButton toolButton14;

    private ToolStripSeparator separator13;

    private ToolStripButton toolButton15;

    private ToolStripButton toolButton16;

    private ToolStripButton toolButton17;

    private ToolStripButton toolButton18;

    private ToolStripSeparator separator14;

    private ToolStripSeparator separator15;

    private ToolStripButton toolButton19;

    private ToolStripButton toolButton20;

    private ToolStripButton toolButton21;

    private ToolStripMenuItem menuItem69;

    private ToolStripMenuItem menuItem70;

    private ToolStripMenuItem menuItem71;

    private ToolStripMenuItem menuItem72;

    private ToolStripMenuItem menuItem73;

    private ToolStripMenuItem menuItem74;

    private ToolStripMenuItem menuItem75;

    private ToolStripMenuItem menuItem76;

    private ToolStripMenuItem menuItem77;

    private ToolStripMenuItem menuItem78;

    private ToolStripMenuItem menuItem79;

    private ToolStripMenuItem menuItem80;

    private ToolStripMenuItem menuItem81;

    private ToolStripMenuItem menuItem82;

    private ToolStripMenuItem menuItem83;

    private ToolStripMenuItem menuItem84;

    private ToolStripMenuItem menuItem85;

    private ToolStripMenuItem menuItem86;

    private ToolStripMenuItem menuItem87;

    private ToolStripMenuItem menuItem88;

    private ToolStripMenuItem menuItem89;

    private ToolStripMenuItem menuItem90;

    private ToolStripMenuItem menuItem91;

    private ToolStripMenuItem menuItem92;

    private ToolStripMenuItem menuItem93;

    private ToolStripMenuItem menuItem94;

    private ToolStripLabel toolLabel3;

    /// <summary>
    /// The wheel handler is attached to its inner ComboBox in the constructor, which keeps the
    /// selected entry from changing while the user scrolls.
    /// </summary>
    private ToolStripComboBox toolCombo3;

    private ToolStripLabel toolLabel4;

    private ToolStripComboBox toolCombo4;

    /// <summary>
    /// Added to Controls after toolStrip3 and given the same renderer instance.
    /// </summary>
    private ToolStrip toolStrip5;

    private ToolStripLabel toolLabel5;

    private ToolStripComboBox toolCombo5;

    private ToolStripButton toolButton22;

    private ToolStrip toolStrip6;

    private ToolStripButton toolButton23;

    private ToolStripLabel toolLabel6;

    private ToolStripTextBox toolTextBox2;

    private ToolStripLabel toolLabel7;

    private ToolStripTextBox toolTextBox3;

    private ToolStripMenuItem menuItem95;

    private ToolStripMenuItem menuItem96;

    private ToolStripSplitButton splitButton1;

    private ToolStripMenuItem menuItem97;

    private ToolStripMenuItem menuItem98;

    private ToolStripButton toolButton24;

    private ToolStripButton toolButton25;

    private ToolStripButton toolButton26;

    private ToolStripButton toolButton27;

    private ToolStripMenuItem menuItem99;

    private ToolStripMenuItem menuItem100;

    private ToolStripMenuItem menuItem101;

    private ToolStripMenuItem menuItem102;

    private ToolStripButton toolButton28;

    private ToolStripMenuItem menuItem103;

    private ToolStripButton toolButton29;

    private ToolStripMenuItem menuItem104;

    private ToolStripMenuItem menuItem105;

    private ToolStripMenuItem menuItem106;

    private ToolStripMenuItem menuItem107;

    private ToolStripMenuItem menuItem108;

    private ToolStripButton toolButton30;

    private ToolStripLabel toolLabel8;

    private ToolStripComboBox toolCombo6;

    private ToolStripMenuItem menuItem109;

    private ToolStripMenuItem menuItem110;

    private ToolStripButton toolButton31;

    private ToolStripButton toolButton32;

    private ToolStripButton toolButton33;

    private ToolStripMenuItem menuItem111;

    private ToolStripSeparator separator16;

    private ToolStripButton toolButton34;

    private ToolStripButton toolButton35;

    private ToolStripButton toolButton36;

    private ToolStripButton toolButton37;

    private ToolStripSeparator separator17;

    private ToolStripMenuItem menuItem112;

    private ToolStripMenuItem menuItem113;

    private ToolStripMenuItem menuItem114;

    private ToolStripSeparator separator18;

    private ToolStripMenuItem menuItem115;

    private ToolStripMenuItem menuItem116;

    private ToolStripMenuItem menuItem117;

    private ToolStripMenuItem menuItem118;

    private ToolStripMenuItem menuItem119;

    private ToolStripMenuItem menuItem120;

    private ToolStripSeparator separator19;

    private ToolStripMenuItem menuItem121;

    private ToolStripMenuItem menuItem122;

    private ToolStripMenuItem menuItem123;

    private ToolStripMenuItem menuItem124;

    private ToolStripMenuItem menuItem125;

    /// <summary>
    /// Resolved once, when the type is first used, and shared by all instances.
    /// </summary>
    internal static string ApplicationTitle = StringLookup.Get(-537188855);

    /// <summary>
    /// The renderer and the wheel hook both touch controls that InitializeComponent creates, so
    /// they must come after it. Moving either above that call would dereference null fields.
    /// </summary>
    public MainForm3()
    {
        InitializeComponent();
        // One renderer instance is shared by both strips, so checked-button styling stays the same
        // on each.
        MainForm3.ButtonHighlightRenderer renderer = new MainForm3.ButtonHighlightRenderer();
        // Setting Renderer replaces the strip's own renderer, so every item on it is painted
        // through ButtonHighlightRenderer, which passes all cases but checked toggle buttons to
        // the professional base renderer.
        toolStrip5.Renderer = renderer;
        toolStrip3.Renderer = renderer;
        // Runs after InitializeComponent so the designer-created controls exist before state is
        // set on them.
        InitializeState();
        // Attached to the inner ComboBox because the ToolStripComboBox wrapper does not expose
        // MouseWheel directly.
        toolCombo3.ComboBox.MouseWheel += new MouseEventHandler(this.ComboBox_MouseWheel);
    }

    /// <summary>
    /// Standard dispose pattern: managed components are released only when disposing is true, then
    /// the base form disposes its child controls and window handle.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Async void, so any exception must be caught here; nothing awaits this method to observe a
    /// failure.
    /// </summary>
    private async void OpenImportForm()
    {
        // The try wraps the awaited call, so an exception from CheckULAccess or its task is caught
        // below when the method resumes, still on the UI context.
        try
        {
            // The import form opens only when the access check succeeds; a false result leaves the
            // screen unchanged with no message.
            if (await libraryService.GetUlClient().CheckULAccess())
            {
                // A fresh loader and part factory are built for each import form and are handed
                // only to that new form.
                LoaderImpl loader = new LoaderImpl(loaderAdapter);
                PartFactory factory = new PartFactory();
                // Closes any import form already open so at most one stays live, and the field
                // then refers to the new one.
                if (importForm != null)
                {
                    importForm.Close();
                }
                // GetUlClient is called again here rather than reusing the client from the access
                // check.
                importForm = new Builder.LormeVik.UI.ULImportForm(libraryService.GetUlClient(), loader, factory);
                // Show, not ShowDialog, so the method returns at once and the main window stays
                // usable while the import form is open.
                importForm.Show();
            }
        }
        catch (Exception e)
        {
            // Failures from the access check or form setup are logged and shown to the user
            // instead of escaping the async void method.
            Log.Error(e);
            // The message is a looked-up prefix followed by the exception's Message text.
            MessageBox.Show(StringLookup.Get(-537188779) + e.Message);
        }
    }

    /// <summary>
    /// Paints a checked toggle button with a solid dark gray fill so its on state stands out; every
    /// other button keeps the default background.
    /// </summary>
    private sealed class ButtonHighlightRenderer : ToolStripProfessionalRenderer
    {
        public ButtonHighlightRenderer()
        {
        }

        /// <summary>
        /// Runs for each button background paint. On a checked toggle button the fill covers the
        /// whole item, so no base hover or pressed background is drawn under it.
        /// </summary>
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The as cast yields null for items that are not a ToolStripButton, and those fall
            // through to the base renderer.
            ToolStripButton button = e.Item as ToolStripButton;
            // Only buttons that toggle on click and are currently checked get the custom fill;
            // separators, labels and unchecked buttons go to the base renderer.
            if (button != null && button.CheckOnClick && button.Checked)
            {
                // The fill rectangle is in item-local coordinates, so it starts at the origin and
                // spans the item's own size.
                Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
                // Brushes.DarkGray is a shared cached brush, so it is not disposed here.
                e.Graphics.FillRectangle(Brushes.DarkGray, bounds);
            }
            else {
                // A button that is checked but has CheckOnClick false also lands here and gets the
                // base renderer's usual checked look.
                base.OnRenderButtonBackground(e);
            }
        }
    }

    /// <summary>
    /// Set by Attach(ProcessorBase) and cleared by Detach. Attach() and Rebuild both run its
    /// Process and do nothing while it is null.
    /// </summary>
    private ProcessorBase processor;

    /// <summary>
    /// Re-runs InitializeState, resetting the caption to ApplicationTitle and setting loaded,
    /// without rebuilding any controls.
    /// </summary>
    public void Initialize() => InitializeState();

    /// <summary>
    /// Only the caption changes; loaded is left as it is.
    /// </summary>
    public void Initialize(string title) => Text = title;

    /// <summary>
    /// Until gnj runs, the Forms timer keeps its default Interval of 100 ms.
    /// </summary>
    public void Start() => timer.Start();

    public void Stop() => timer.Stop();

    /// <summary>
    /// Clears loaded until InitializeState or Commit sets it again.
    /// </summary>
    public void Reset() => loaded = false;

    public void Attach(ProcessorBase p0) => processor = p0;

    /// <summary>
    /// Despite its name this overload attaches nothing: it runs the current processor, exactly as
    /// Rebuild does.
    /// </summary>
    public void Attach() => processor?.Process();

    public void Detach() => processor = null;

    public void Rebuild() => processor?.Process();

    /// <summary>
    /// Refresh invalidates the form and its children and repaints them at once; no values are
    /// recomputed.
    /// </summary>
    public void Recalculate() => Refresh();

    public void Commit() => loaded = true;

    /// <summary>
    /// Disabling the form also disables every child control on it.
    /// </summary>
    public void SetEnabled(bool enabled) => Enabled = enabled;

    public void SetVisible(bool visible) => Visible = visible;

    public void Bind(DocumentHost host) => documentHost = host;

    /// <summary>
    /// Any selection brings this form to the front; the source and the item are ignored.
    /// </summary>
    public void OnSelected(EventSource source, object item) => Activate();

    /// <summary>
    /// Deselection only repaints; neither the source nor the item is inspected.
    /// </summary>
    public void OnDeselected(EventSource source, object item) => Refresh();

    public void Notify(EventSource source) => Refresh();

    /// <summary>
    /// Keeps the licence session that the start checked out; the timer runs at its recheck period,
    /// ExtractionBase.timeoutMs.
    /// </summary>
    internal void gnj(ExtractionBase project)
    {
        extraction = project;
        // A Forms Timer Interval must be at least 1, so a timeoutMs of zero or less throws
        // ArgumentOutOfRangeException here.
        timer.Interval = ExtractionBase.timeoutMs;
    }

    /// <summary>
    /// Shared by the constructor and Initialize(), so both leave the caption and the loaded flag in
    /// the same state.
    /// </summary>
    private void InitializeState()
    {
        Text = ApplicationTitle;
        loaded = true;
    }

    /// <summary>
    /// The wheel does not change the combo box's choice.
    /// </summary>
    private void ComboBox_MouseWheel(object sender, MouseEventArgs e) => ((HandledMouseEventArgs)e).Handled = true;

    /// <summary>
    /// Creates the timer, the two tool strips, the combo box and the menu strip, and adds them to
    /// Controls in that order. menuStrip1 is set as MainMenuStrip last, after its import item is
    /// wired.
    /// </summary>
    private void InitializeComponent()
    {
        timer = new Timer();
        toolStrip3 = new ToolStrip();
        toolCombo3 = new ToolStripComboBox();
        toolStrip5 = new ToolStrip();
        menuStrip1 = new MenuStrip();
        menuItem1 = new ToolStripMenuItem("Import from the online part library...");
        Controls.Add(toolStrip3);
        toolStrip3.Items.Add(toolCombo3);
        Controls.Add(toolStrip5);
        // The online import: the library service is the one the start set (Palette.lfj).
        menuItem1.Click += (sender, e) =>
        {
            libraryService = Palette.lfj;
            OpenImportForm();
        };
        menuStrip1.Items.Add(menuItem1);
        Controls.Add(menuStrip1);
        MainMenuStrip = menuStrip1;
    }
}
