/*
 * Provides two time chart surfaces. TimeChartEditForm is a panel with a header row (label, chart
 * selector, Edit and New buttons) above a chart view. Its first data load creates the appointment
 * and chart-area lists, initializes the chart for the context's week start and subscribes to time
 * chart list changes. Each later list change rebuilds the selector, and each user selection
 * activates the chosen chart. ChartAreaForm is a record window with menus, a status bar and one
 * tab hosting ChartTabContent, whose record text feeds the window caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edit panel that lets the user pick a time chart and shows it.
/// </summary>
public partial class TimeChartEditForm : AppointmentCalendarForm {

    /// <summary>
    /// Created once per type when the class is first used, with both handler arguments null.
    /// </summary>
    private static AttributeCommandHandler s_FormInfo = new AttributeCommandHandler(typeof(TimeChartEditForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);

    private System.ComponentModel.Container components;
    private Label m_DescriptionLabel;
    private Panel m_ChartPanel;
    private Panel m_HeaderPanel;
    private ChartSelectorCombo m_ChartSelector;
    private Label m_ChartLabel;
    private Infragistics.Win.Misc.UltraButton m_EditButton;
    private Infragistics.Win.Misc.UltraButton m_NewButton;
    private ImageList m_ImageList;
    private ControlDockManager m_DockManager;
    private AppointmentResults m_Appointments;
    private TimeChartAreaList m_TimeChartAreas;
    /// <summary>
    /// When true, OnChartSelectorSelectionChanged returns at once without activating a chart or
    /// touching the Edit button; it starts false.
    /// </summary>
    private bool m_SuppressSelectionEvents;

    /// <summary>
    /// Constructor.
    /// </summary>
    public TimeChartEditForm() {
        m_SuppressSelectionEvents = false;

        // Initialize the controls...
        InitializeComponent();

        // Uses the components container that InitializeComponent creates, so this must follow that
        // call.
        m_DockManager = new ControlDockManager(components);
        m_DockManager.SetContainer(m_HeaderPanel);
        m_DockManager.SetAutoResize(true);
        // Controls are added in their left-to-right header order (label at x=8, selector 80, Edit
        // 236, New 308), each with its own numeric argument.
        m_DockManager.AddControl(m_ChartLabel, 4d);
        m_DockManager.AddControl(m_ChartSelector, 1d);
        m_DockManager.AddControl(m_EditButton, 2d);
        m_DockManager.AddControl(m_NewButton, 2d);

        FileItemLink.AssignImages(m_ImageList, m_TimeChart);

        // Moving the view into the chart panel and bringing it to the front makes Fill docking
        // take only the space left below the Top-docked header panel.
        m_ChartView.Parent = m_ChartPanel;
        m_ChartView.BringToFront();
        m_ChartView.Dock = DockStyle.Fill;
        m_ChartView.TabIndex = 0;
    }

    /// <summary>
    /// Override the InitializeControls method.
    /// </summary>
    protected override void InitializeControls() {
        base.InitializeControls();
    }

    /// <summary>
    /// The first call, with m_Appointments still null, builds both lists against the main database,
    /// initializes the chart, aligns the view's first date with the chart's WeekStart and starts
    /// watching the chart list. Later calls only refresh the chart through UpdateData. Either way
    /// the selector is reloaded last, so it shows the current charts.
    /// </summary>
    protected override void LoadData(bool refresh) {
        base.LoadData(refresh);
        TimesheetForm formContext = GetRecordTypeCode();
        if (m_Appointments == null) {
            m_Appointments = new AppointmentResults(this.GetMainDatabase(), null);
            m_TimeChartAreas = new TimeChartAreaList(this.GetMainDatabase(), null);
            m_TimeChart.Initialize(this.GetDocument(), m_Appointments, m_TimeChartAreas, formContext.GetWeekStartDate());
            m_ChartView.SetFirstDate(m_TimeChart.WeekStart);
            WatchTimeCharts(new ListChangedEventHandler(this.OnTimeChartListChanged));
        } else {
            m_TimeChart.UpdateData();
        }
        LoadTimeChartPicker();
    }

    protected override void SaveData() {
        base.SaveData();
    }

    protected override bool ValidateData() {
        if (!base.ValidateData()) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // Only on explicit disposal is OnTimeChartListChanged unhooked, so the watched list stops
        // calling into a disposed panel. A new delegate instance still matches, because delegates
        // compare by target and method.
        if (disposing) {
            if (m_TimeChartList != null) {
                ((RecordCollection2)m_TimeChartList).RemoveListChangedHandler(new ListChangedEventHandler(this.OnTimeChartListChanged));
                m_TimeChartList = null;
            }
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while properties are set and the selector's initialization is open, then
    /// resumed without forcing a layout pass.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.m_DescriptionLabel = new Label();
        this.m_ChartPanel = new Panel();
        this.m_HeaderPanel = new Panel();
        this.m_ChartSelector = new ChartSelectorCombo();
        this.m_ChartLabel = new Label();
        this.m_EditButton = new Infragistics.Win.Misc.UltraButton();
        this.m_NewButton = new Infragistics.Win.Misc.UltraButton();
        this.m_ImageList = new ImageList(this.components);
        this.m_ChartPanel.SuspendLayout();
        this.m_HeaderPanel.SuspendLayout();
        ((ISupportInitialize)this.m_ChartSelector).BeginInit();
        this.SuspendLayout();
        //
        // m_ChartView
        //
        this.m_ChartView.Name = StringDecoder.DecodeString("7\r??1\u000C3?-");
        StatusBarHelper.SetStatusBarText(this.m_ChartView, StringDecoder.DecodeString(""));
        //
        // m_DescriptionLabel
        //
        this.m_DescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.m_DescriptionLabel.Location = new Point(8, 8);
        this.m_DescriptionLabel.Name = StringDecoder.DecodeString("");
        this.m_DescriptionLabel.Size = new Size(544, 32);
        StatusBarHelper.SetStatusBarText(this.m_DescriptionLabel, StringDecoder.DecodeString(""));
        this.m_DescriptionLabel.TabIndex = 0;
        this.m_DescriptionLabel.Text = StringDecoder.DecodeString("");
        //
        // m_ChartPanel
        //
        this.m_ChartPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.m_ChartPanel.Controls.Add(this.m_HeaderPanel);
        this.m_ChartPanel.Location = new Point(0, 40);
        this.m_ChartPanel.Name = StringDecoder.DecodeString("7\u0019;6?4>;(\n;4?6");
        this.m_ChartPanel.Size = new Size(560, 232);
        StatusBarHelper.SetStatusBarText(this.m_ChartPanel, StringDecoder.DecodeString(""));
        this.m_ChartPanel.TabIndex = 1;
        //
        // m_HeaderPanel
        //
        this.m_HeaderPanel.BackColor = SystemColors.ControlDark;
        this.m_HeaderPanel.Controls.Add(this.m_NewButton);
        this.m_HeaderPanel.Controls.Add(this.m_EditButton);
        this.m_HeaderPanel.Controls.Add(this.m_ChartSelector);
        this.m_HeaderPanel.Controls.Add(this.m_ChartLabel);
        this.m_HeaderPanel.Dock = DockStyle.Top;
        this.m_HeaderPanel.Location = new Point(0, 0);
        this.m_HeaderPanel.Name = StringDecoder.DecodeString("7\u000E37?\u0018;(\n;4?6");
        this.m_HeaderPanel.Size = new Size(560, 28);
        StatusBarHelper.SetStatusBarText(this.m_HeaderPanel, StringDecoder.DecodeString(""));
        this.m_HeaderPanel.TabIndex = 0;
        //
        // m_ChartSelector
        //
        this.m_ChartSelector.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        this.m_ChartSelector.Location = new Point(80, 8);
        this.m_ChartSelector.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\n391?(");
        this.m_ChartSelector.Size = new Size(128, 21);
        StatusBarHelper.SetStatusBarText(this.m_ChartSelector, StringDecoder.DecodeString(""));
        this.m_ChartSelector.TabIndex = 1;
        this.m_ChartSelector.SelectionChanged += new EventHandler(this.OnChartSelectorSelectionChanged);
        //
        // m_EditButton
        //
        this.m_EditButton.Enabled = false;
        this.m_EditButton.Location = new Point(236, 4);
        this.m_EditButton.Name = StringDecoder.DecodeString("7\u001F>3.\u0018/..54");
        this.m_EditButton.Size = new Size(56, 23);
        StatusBarHelper.SetStatusBarText(this.m_EditButton, StringDecoder.DecodeString(""));
        this.m_EditButton.TabIndex = 2;
        this.m_EditButton.Text = StringDecoder.DecodeString("|\u001F>3.ttt");
        this.m_EditButton.Click += new EventHandler(this.OnEditButtonClick);
        //
        // m_NewButton
        //
        this.m_NewButton.Location = new Point(308, 4);
        this.m_NewButton.Name = StringDecoder.DecodeString("7\u0014?-\u0018/..54");
        this.m_NewButton.Size = new Size(56, 23);
        StatusBarHelper.SetStatusBarText(this.m_NewButton, StringDecoder.DecodeString(""));
        this.m_NewButton.TabIndex = 3;
        this.m_NewButton.Text = "&New...";
        this.m_NewButton.Click += new EventHandler(this.OnNewButtonClick);
        //
        // m_ChartLabel
        //
        this.m_ChartLabel.Font = new Font(StringDecoder.DecodeString(""), 8f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.m_ChartLabel.ForeColor = Color.White;
        this.m_ChartLabel.Location = new Point(8, 8);
        this.m_ChartLabel.Name = StringDecoder.DecodeString("7\u000E37?\u00192;(.\u0016;8?6");
        this.m_ChartLabel.Size = new Size(80, 20);
        StatusBarHelper.SetStatusBarText(this.m_ChartLabel, StringDecoder.DecodeString(""));
        this.m_ChartLabel.TabIndex = 0;
        this.m_ChartLabel.Text = StringDecoder.DecodeString("|\u000E37?z\u00192;(.`");
        this.m_ChartLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // m_ImageList
        //
        this.m_ImageList.ImageSize = new Size(16, 16);
        StatusBarHelper.SetStatusBarText(this.m_ImageList, StringDecoder.DecodeString(""));
        this.m_ImageList.TransparentColor = Color.Transparent;
        //
        // TimeChartEditForm
        //
        this.Controls.Add(this.m_ChartPanel);
        this.Controls.Add(this.m_DescriptionLabel);
        this.Name = StringDecoder.DecodeString("\u001E\n\0\u0008?,3?-\t92?>/6?\n;=?");
        this.Size = new Size(560, 272);
        StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
        this.m_ChartPanel.ResumeLayout(false);
        this.m_HeaderPanel.ResumeLayout(false);
        ((ISupportInitialize)this.m_ChartSelector).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Any change to the watched list, such as an add, delete or edit, rebuilds the selector.
    /// </summary>
    private void OnTimeChartListChanged(object sender, ListChangedEventArgs e) {
        LoadTimeChartPicker();
    }

    /// <summary>
    /// Activates whatever value is selected, including none. It flags the view as modified and
    /// enables Edit only when RecordBase.IsSet accepts the value, so a cleared selection disables
    /// Edit.
    /// </summary>
    private void OnChartSelectorSelectionChanged(object sender, EventArgs e) {
        if (m_SuppressSelectionEvents) {
            return;
        }
        m_TimeChart.SetActiveTimeChart((object)m_ChartSelector.GetSelectedValue());
        m_ChartView.SetModified(true);
        m_EditButton.Enabled = RecordBase.IsSet(m_ChartSelector.GetSelectedValue());
    }

    private void OnEditButtonClick(object sender, EventArgs e) {
        EditTimeChart(m_ChartSelector.GetSelectedValue());
    }

    private void OnNewButtonClick(object sender, EventArgs e) {
        CreateTimeChart();
    }
}

/// <summary>
/// Record window that shows a time chart on a single tab.
/// </summary>
public class ChartAreaForm : RecordFormBase {

    private static AttributeCommandHandler s_FormInfo = new AttributeCommandHandler(typeof(ChartAreaForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);

    private System.ComponentModel.Container components;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar m_StatusBar;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_ToolbarsManager;
    private Panel m_ContentPanel;
    private ChartTabContent m_ChartTabContent;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_LeftDockArea;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_RightDockArea;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_TopDockArea;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea m_BottomDockArea;
    private ActiproSoftware.UIStudio.TabStrip.TabStrip m_TabStrip;
    private ActiproSoftware.UIStudio.TabStrip.TabStripPage m_ChartTabPage;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ChartAreaForm(RecordInformationForm parentForm, ViewContext controlHost, PlannerDatabase database, object record, bool isReadOnly)
        : base(parentForm, controlHost, database, isReadOnly) {
        // Controls come first, then the record is registered against the time chart areas table,
        // then the shared base initialization runs.
        InitializeComponent();
        RegisterMainRecordTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.TimeChartAreasTable), record);
        RequiresDatabaseClone = false;
        CommonInitialization();
    }

    /// <summary>
    /// The single tab content is registered under key 0 and made active before base initialization
    /// runs.
    /// </summary>
    protected override void InitializeFormControls() {
        AddStandardMenus(false, -1, false);
        RegisterTab(0L, m_ChartTabContent);
        SetActiveTab(m_ChartTabContent);
        base.InitializeFormControls();
    }

    /// <summary>
    /// With a record, the caption is the tab content's record text followed by the master tabbed
    /// form's tab caption between two fixed strings, if the master is a RecordTabbedForm. Without a
    /// record, both parts are empty. Text is assigned only when the result differs from
    /// CurrentCaption.
    /// </summary>
    protected override void UpdateCaption() {
        TimeChartBar record = TimeChartArea;
        string parentCaption = string.Empty;
        if (record != null) {
            RecordTabbedForm masterForm = MasterInformationForm as RecordTabbedForm;
            if (masterForm != null) {
                parentCaption = string.Concat(StringDecoder.DecodeString("z\u0001"), masterForm.GetTabCaption(), StringDecoder.DecodeString("\u0007"));
            }
        }
        string currentCaption = CurrentCaption;
        string newCaption = string.Concat(record != null ? m_ChartTabContent.GetRecordForm() : string.Empty, parentCaption, StringDecoder.DecodeString(""));
        if (currentCaption != newCaption) {
            this.Text = newCaption;
        }
        base.UpdateCaption();
    }

    /// <summary>
    /// No document views are refreshed for this window.
    /// </summary>
    protected override void UpdateDocumentViews() {
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    protected override Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager {
        get { return m_ToolbarsManager; }
    }

    protected override Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar {
        get { return m_StatusBar; }
    }

    protected override ActiproSoftware.UIStudio.TabStrip.TabStrip TabStrip {
        get { return m_TabStrip; }
    }

    /// <summary>
    /// Fixed identifier this window reports to its base form.
    /// </summary>
    protected override int ApplicationFormId {
        get { return 180; }
    }

    /// <summary>
    /// The getter casts the base Record and throws InvalidCastException if the record is not a
    /// TimeChartBar.
    /// </summary>
    protected virtual TimeChartBar TimeChartArea {
        get { return (TimeChartBar)Record; }
        set { Record = value; }
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar mainMenuToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer tabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
        this.m_StatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        this.m_ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this.m_ContentPanel = new Panel();
        this.m_ChartTabContent = new ChartTabContent();
        this.m_LeftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_RightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_TopDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_BottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.m_TabStrip = new ActiproSoftware.UIStudio.TabStrip.TabStrip();
        this.m_ChartTabPage = new ActiproSoftware.UIStudio.TabStrip.TabStripPage();
        ((ISupportInitialize)this.m_ToolbarsManager).BeginInit();
        ((ISupportInitialize)this.m_TabStrip).BeginInit();
        this.m_TabStrip.SuspendLayout();
        this.m_ChartTabPage.SuspendLayout();
        this.SuspendLayout();
        //
        // m_StatusBar
        //
        this.m_StatusBar.Location = new Point(0, 436);
        this.m_StatusBar.Name = StringDecoder.DecodeString("7\t.;./)\u0018;(");
        this.m_StatusBar.Size = new Size(640, 23);
        this.m_StatusBar.TabIndex = 0;
        this.m_StatusBar.Text = StringDecoder.DecodeString("");
        //
        // m_ToolbarsManager
        //
        this.m_ToolbarsManager.DesignerFlags = 1;
        this.m_ToolbarsManager.DockWithinContainer = this;
        this.m_ToolbarsManager.ShowFullMenusDelay = 500;
        mainMenuToolbar.DockedColumn = 0;
        mainMenuToolbar.DockedRow = 0;
        mainMenuToolbar.IsMainMenuBar = true;
        mainMenuToolbar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        this.m_ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { mainMenuToolbar });
        //
        // m_ContentPanel
        //
        this.m_ContentPanel.Cursor = Cursors.Default;
        this.m_ContentPanel.Dock = DockStyle.Fill;
        this.m_ContentPanel.Location = new Point(0, 18);
        this.m_ContentPanel.Name = StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u001C366\u0005\n;4?6");
        this.m_ContentPanel.Size = new Size(640, 418);
        this.m_ContentPanel.TabIndex = 1;
        //
        // m_ChartTabContent
        //
        this.m_ChartTabContent.SetAppearanceEnabled(true);
        this.m_ChartTabContent.Dock = DockStyle.Fill;
        this.m_ChartTabContent.InformationForm = null;
        this.m_ChartTabContent.Location = new Point(0, 0);
        this.m_ChartTabContent.Name = StringDecoder.DecodeString("7\u001D?4?(;6\n;=?");
        this.m_ChartTabContent.Size = new Size(640, 396);
        this.m_ChartTabContent.TabIndex = 1;
        //
        // m_LeftDockArea
        //
        this.m_LeftDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.m_LeftDockArea.BackColor = SystemColors.Control;
        this.m_LeftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.m_LeftDockArea.ForeColor = SystemColors.ControlText;
        this.m_LeftDockArea.Location = new Point(0, 18);
        this.m_LeftDockArea.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.m_LeftDockArea.Size = new Size(0, 418);
        this.m_LeftDockArea.ToolbarsManager = this.m_ToolbarsManager;
        //
        // m_RightDockArea
        //
        this.m_RightDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.m_RightDockArea.BackColor = SystemColors.Control;
        this.m_RightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.m_RightDockArea.ForeColor = SystemColors.ControlText;
        this.m_RightDockArea.Location = new Point(640, 18);
        this.m_RightDockArea.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.m_RightDockArea.Size = new Size(0, 418);
        this.m_RightDockArea.ToolbarsManager = this.m_ToolbarsManager;
        //
        // m_TopDockArea
        //
        this.m_TopDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.m_TopDockArea.BackColor = SystemColors.Control;
        this.m_TopDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.m_TopDockArea.ForeColor = SystemColors.ControlText;
        this.m_TopDockArea.Location = new Point(0, 0);
        this.m_TopDockArea.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.m_TopDockArea.Size = new Size(640, 18);
        this.m_TopDockArea.ToolbarsManager = this.m_ToolbarsManager;
        //
        // m_BottomDockArea
        //
        this.m_BottomDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.m_BottomDockArea.BackColor = SystemColors.Control;
        this.m_BottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.m_BottomDockArea.ForeColor = SystemColors.ControlText;
        this.m_BottomDockArea.Location = new Point(0, 436);
        this.m_BottomDockArea.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.m_BottomDockArea.Size = new Size(640, 0);
        this.m_BottomDockArea.ToolbarsManager = this.m_ToolbarsManager;
        //
        // m_TabStrip
        //
        this.m_TabStrip.AutoSetFocusOnClick = true;
        this.m_TabStrip.Controls.Add(this.m_ChartTabPage);
        this.m_TabStrip.Dock = DockStyle.Fill;
        this.m_TabStrip.Location = new Point(0, 18);
        this.m_TabStrip.Name = StringDecoder.DecodeString("7\u000E;8\t.(3*");
        this.m_TabStrip.Renderer = tabStripRenderer;
        this.m_TabStrip.Size = new Size(640, 418);
        this.m_TabStrip.TabIndex = 0;
        //
        // m_ChartTabPage
        //
        this.m_ChartTabPage.Anchor = AnchorStyles.None;
        this.m_ChartTabPage.Controls.Add(this.m_ChartTabContent);
        this.m_ChartTabPage.Key = StringDecoder.DecodeString("\u001D?4?(;6\n;=?");
        this.m_ChartTabPage.Location = new Point(0, 22);
        this.m_ChartTabPage.Name = StringDecoder.DecodeString("7\u001D?4?(;6\u000E;8\t.(3*\n;=?");
        this.m_ChartTabPage.Size = new Size(640, 396);
        this.m_ChartTabPage.TabIndex = 0;
        this.m_ChartTabPage.Text = StringDecoder.DecodeString("\u001D?4?(;6");
        //
        // TimeChartForm
        //
        this.AutoScaleBaseSize = new Size(5, 13);
        this.ClientSize = new Size(640, 459);
        this.Controls.Add(this.m_TabStrip);
        this.Controls.Add(this.m_ContentPanel);
        this.Controls.Add(this.m_LeftDockArea);
        this.Controls.Add(this.m_RightDockArea);
        this.Controls.Add(this.m_TopDockArea);
        this.Controls.Add(this.m_BottomDockArea);
        this.Controls.Add(this.m_StatusBar);
        this.MinimumSize = new Size(544, 392);
        this.Name = StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7");
        this.Text = StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;\u00134<5(7;.354\u001C5(7");
        ((ISupportInitialize)this.m_ToolbarsManager).EndInit();
        ((ISupportInitialize)this.m_TabStrip).EndInit();
        this.m_TabStrip.ResumeLayout(false);
        this.m_ChartTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Base class for the parts hosted on the time chart window.
    /// </summary>
    public class ChartFormPart : ChildFormBase {

        /// <summary>
        /// Assumes the hosting InformationForm is a ChartAreaForm; otherwise the cast throws, and
        /// GetTimeChartRecord fails with it.
        /// </summary>
        protected ChartAreaForm GetRecordForm() {
            return (ChartAreaForm)InformationForm;
        }

        protected TimeChartBar GetTimeChartRecord() {
            return (TimeChartBar)GetRecordForm().Record;
        }

        public ChartFormPart() {
        }
    }
}

/// <summary>
/// Tab content that shows the time chart record.
/// </summary>
public partial class ChartTabContent : ChartAreaForm.ChartFormPart {

    public ChartTabContent() {
        // components is cleared before InitializeComponent, and Dispose releases it only if it is
        // non-null afterwards.
        components = null;
        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Hides the inherited GetRecordForm with a string result, the record's Text, which
    /// ChartAreaForm.UpdateCaption uses. Code in the base class, such as GetTimeChartRecord, still
    /// calls the inherited version.
    /// </summary>
    public new string GetRecordForm() {
        return GetTimeChartRecord().Text;
    }
}
