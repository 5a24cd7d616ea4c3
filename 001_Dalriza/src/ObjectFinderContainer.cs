/*
 * Hosts a task list view that fills the window beside a pinned object tree pane docked on the
 * left, with a main menu bar and a hidden toolbar built in InitializeComponent. Whether the tree
 * pane is shown is kept in the view context's settings store. The constructor closes the pane when
 * that flag is false, ShowDockedPane sets it true and reopens the pane, and hiding a pinned pane
 * sets it false. When container data loads with flag false, a dock layout saved in the store is
 * applied. Find requests are passed on to the task list view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

public class ObjectFinderContainer : ToolbarViewBase, IFindObjectDisplay
{
    private UltraToolbarsDockArea leftDockArea;
    private UltraToolbarsDockArea rightDockArea;
    private UltraToolbarsDockArea topDockArea;
    private UltraToolbarsDockArea bottomDockArea;
    private UltraToolbarsManager toolbarsManager;
    private UltraDockManager dockManager;
    private UnpinnedTabArea leftUnpinnedTabs;
    private UnpinnedTabArea rightUnpinnedTabs;
    private UnpinnedTabArea topUnpinnedTabs;
    private UnpinnedTabArea bottomUnpinnedTabs;
    private AutoHideControl autoHideControl;
    private Container components;
    private ObjectTree objectTree;
    private WindowDockingArea dockingArea;
    private DockableWindow dockableWindow;
    private TaskListView finderView;

    /// <summary>
    /// InitializeComponent must run first, because RegisterToolbarsManager and ClosePane both use
    /// the managers and panes it creates.
    /// </summary>
    public ObjectFinderContainer(ViewContext context, bool flag) : base(context, flag)
    {
        this.InitializeComponent();
        this.RegisterToolbarsManager(this.toolbarsManager);
        if (context != null && !IsObjectTreeShown(context))
        {
            this.ClosePane(this.objectTree);
        }
    }

    public bool ShowFindObject(object target)
    {
        RecordBase record;
        // A null target or one that is not a RecordBase returns false without touching the view;
        // otherwise the view's selection result is returned.
        return (record = (target as RecordBase)) != null && this.finderView.SelectRecordRow(record);
    }

    public void ShowDockedPane()
    {
        // When no pane holds the tree, nothing happens and the stored flag is left unchanged.
        DockablePaneBase dockablePaneBase = this.dockManager.PaneFromControl(this.objectTree);
        if (dockablePaneBase != null)
        {
            if (base.GetViewContext() != null)
            {
                SetObjectTreeShown(base.GetViewContext(), true);
            }
            dockablePaneBase.Show();
            dockablePaneBase.Activate();
        }
    }

    protected override void OnViewContainerDataLoaded(bool flag)
    {
        base.OnViewContainerDataLoaded(flag);
        // With no view context the store is null, so no layout is loaded.
        ViewContext.SettingsStore viewContainerData = base.GetViewContext() != null ? base.GetViewContext().Settings.Store : null;
        if (!flag && viewContainerData != null && viewContainerData.KeyExists(StringDecoder.DecodeString("\u001E591\u0017;4;=?(\u0016;#5/.\u001E;.;")))
        {
            this.LoadDockLayout(viewContainerData.GetString(StringDecoder.DecodeString("\u001E591\u0017;4;=?(\u0016;#5/.\u001E;.;")));
        }
    }

    protected override ChildView CreateChildView(ViewContext context)
    {
        // ShowFindObject, OnActivated and FinderView all read the field set here.
        this.finderView = new TaskListView(context);
        this.finderView.Parent = this;
        this.finderView.Dock = DockStyle.Fill;
        return this.finderView;
    }

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        // Focus moves only when it is not already inside the view, so a focused inner control
        // keeps it.
        if (this.finderView != null && !this.finderView.ContainsFocus)
        {
            this.finderView.Focus();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    public override object ModelViewContainerId
    {
        get
        {
            return 15;
        }
    }

    public TaskListView FinderView()
    {
        return this.finderView;
    }

    /// <summary>
    /// Builds the toolbar tools, the toolbar and pane dock areas, and the tree pane, which sits in
    /// a dockable window inside a left-docked area. BeginInit and SuspendLayout are paired with
    /// EndInit and ResumeLayout at the end, so all settings take effect together. It also wires
    /// PaneHidden to OnDockManagerPaneHidden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        UltraToolbar ultraToolbar1 = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        PopupMenuTool popupMenuTool1 = new PopupMenuTool(StringDecoder.DecodeString("\u000C3?-\u0017?4/"));
        PopupMenuTool popupMenuTool2 = new PopupMenuTool(StringDecoder.DecodeString("\u0015/.634?\u0017;34\u0017?4/"));
        PopupMenuTool popupMenuTool3 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        UltraToolbar ultraToolbar2 = new UltraToolbar(StringDecoder.DecodeString("\u001954.?\".\u0017?4/)"));
        PopupMenuTool popupMenuTool4 = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
        PopupMenuTool popupMenuTool5 = new PopupMenuTool(StringDecoder.DecodeString("\u000C3?-\u0017?4/"));
        ButtonTool buttonTool1 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u00134"));
        ButtonTool buttonTool2 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u0015/."));
        ButtonTool buttonTool3 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\u00196?;(\0557"));
        ButtonTool buttonTool4 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u000C3?-\u0019577;4>)\n;4?"));
        ButtonTool buttonTool5 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u00134"));
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ObjectFinderContainer));
        ButtonTool buttonTool6 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u0015/."));
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        ButtonTool buttonTool7 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\u00196?;(\0557"));
        PopupMenuTool popupMenuTool6 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        ButtonTool buttonTool8 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool buttonTool9 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001957*6?.?"));
        ButtonTool buttonTool10 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
        ButtonTool buttonTool11 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u00175,?\u0013.?7"));
        ButtonTool buttonTool12 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u001D5;6"));
        ButtonTool buttonTool13 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
        ButtonTool buttonTool14 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u000E;)1"));
        ButtonTool buttonTool15 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u0013.?7"));
        ButtonTool buttonTool16 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool buttonTool17 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u001B..;927?4.)"));
        ButtonTool buttonTool18 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001957*6?.?"));
        ButtonTool buttonTool19 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
        ButtonTool buttonTool20 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        ButtonTool buttonTool21 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u000E;)1"));
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        ButtonTool buttonTool22 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u0013.?7"));
        ButtonTool buttonTool23 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool buttonTool24 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u001B..;927?4.)"));
        PopupMenuTool popupMenuTool7 = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
        ButtonTool buttonTool25 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u0013.?7"));
        ButtonTool buttonTool26 = new ButtonTool(StringDecoder.DecodeString(""));
        ButtonTool buttonTool27 = new ButtonTool(StringDecoder.DecodeString("\u0005\u0005\u0019\u0002\u0005\u0005\u0015/.634?\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
        ButtonTool buttonTool28 = new ButtonTool(StringDecoder.DecodeString(""));
        PopupMenuTool popupMenuTool8 = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u001B9.354)\u0017?4/"));
        ButtonTool buttonTool29 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u00134"));
        ButtonTool buttonTool30 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u0015/."));
        ButtonTool buttonTool31 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\u00196?;(\0557"));
        ButtonTool buttonTool32 = new ButtonTool(StringDecoder.DecodeString(""));
        ButtonTool buttonTool33 = new ButtonTool(StringDecoder.DecodeString("\u0005\u0005\u0019\u0002\u0005\u0005\u0015/.634?\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
        ButtonTool buttonTool34 = new ButtonTool(StringDecoder.DecodeString(""));
        PopupMenuTool popupMenuTool9 = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u001B9.354)\u0017?4/"));
        ButtonTool buttonTool35 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
        ButtonTool buttonTool36 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u000E;)1"));
        ButtonTool buttonTool37 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool buttonTool38 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u001B..;927?4.)"));
        PopupMenuTool popupMenuTool10 = new PopupMenuTool(StringDecoder.DecodeString("\u0015/.634?\u0017;34\u0017?4/"));
        ButtonTool buttonTool39 = new ButtonTool(StringDecoder.DecodeString(""));
        ButtonTool buttonTool40 = new ButtonTool(StringDecoder.DecodeString(""));
        ButtonTool buttonTool41 = new ButtonTool(StringDecoder.DecodeString(""));
        ButtonTool buttonTool42 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u000E5\u0013.?7"));
        ButtonTool buttonTool43 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u00175,?\u0013.?7"));
        ButtonTool buttonTool44 = new ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        ButtonTool buttonTool45 = new ButtonTool(StringDecoder.DecodeString(""));
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        ButtonTool buttonTool46 = new ButtonTool(StringDecoder.DecodeString(""));
        ButtonTool buttonTool47 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u001D5;6"));
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        ButtonTool buttonTool48 = new ButtonTool(StringDecoder.DecodeString("\u000C3?-\0557\u000E5\u0013.?7"));
        ButtonTool buttonTool49 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool buttonTool50 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u000C3?-\u0019577;4>)\n;4?"));
        ButtonTool buttonTool51 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u00175,?\u0013.?7"));
        DockAreaPane dockAreaPane1 = new DockAreaPane(DockedLocation.DockedLeft, new Guid("9296c7a9-f3b5-4514-9921-f0f6eab0a7bc"));
        DockableControlPane dockableControlPane1 = new DockableControlPane(new Guid(StringDecoder.DecodeString("bc>imnbiwkk8bwn9>bwb<k?w<nh8?>8<?<b9")), new Guid("9296c7a9-f3b5-4514-9921-f0f6eab0a7bc"), -1, new Guid("00000000-0000-0000-0000-000000000000"), -1);
        Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
        this.objectTree = new ObjectTree();
        this.toolbarsManager = new UltraToolbarsManager(this.components);
        this.leftDockArea = new UltraToolbarsDockArea();
        this.rightDockArea = new UltraToolbarsDockArea();
        this.topDockArea = new UltraToolbarsDockArea();
        this.bottomDockArea = new UltraToolbarsDockArea();
        this.dockManager = new UltraDockManager(this.components);
        this.leftUnpinnedTabs = new UnpinnedTabArea();
        this.rightUnpinnedTabs = new UnpinnedTabArea();
        this.topUnpinnedTabs = new UnpinnedTabArea();
        this.bottomUnpinnedTabs = new UnpinnedTabArea();
        this.autoHideControl = new AutoHideControl();
        this.dockingArea = new WindowDockingArea();
        this.dockableWindow = new DockableWindow();
        ((ISupportInitialize)this.toolbarsManager).BeginInit();
        ((ISupportInitialize)this.dockManager).BeginInit();
        this.dockingArea.SuspendLayout();
        this.dockableWindow.SuspendLayout();
        base.SuspendLayout();
        // 
        // objectTree
        // 
        this.objectTree.Location = new Point(0, 18);
        this.objectTree.Name = StringDecoder.DecodeString("7\u0015/.634?\u0019577;4>)\n;4?6");
        this.objectTree.Size = new Size(176, 533);
        this.objectTree.TabIndex = 0;
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DesignerFlags = 1;
        this.toolbarsManager.DockWithinContainer = this;
        this.toolbarsManager.DockWithinContainerBaseType = typeof(ToolbarViewBase);
        this.toolbarsManager.ShowFullMenusDelay = 500;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[]
        {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3
        });
        ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 1;
        ultraToolbar2.NonInheritedTools.AddRange(new ToolBase[]
        {
            popupMenuTool4
        });
        ultraToolbar2.ShowInToolbarList = false;
        ultraToolbar2.Text = StringDecoder.DecodeString("\u001954.?\".\u0017?4/)");
        ultraToolbar2.Visible = false;
        this.toolbarsManager.Toolbars.AddRange(new UltraToolbar[]
        {
            ultraToolbar1,
            ultraToolbar2
        });
        popupMenuTool5.SharedProps.Caption = StringDecoder.DecodeString("|\u000C3?-");
        popupMenuTool5.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
        popupMenuTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u0017?4/");
        buttonTool1.InstanceProps.IsFirstInGroup = true;
        buttonTool4.InstanceProps.IsFirstInGroup = true;
        popupMenuTool5.Tools.AddRange(new ToolBase[]
        {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4
        });
        appearance1.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"));
        buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance1;
        buttonTool5.SharedProps.Caption = StringDecoder.DecodeString("\0557z|\u00134");
        buttonTool5.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
        buttonTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\0557z\u00134");
        buttonTool5.SharedProps.MergeOrder = 120;
        appearance2.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?"));
        buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance2;
        buttonTool6.SharedProps.Caption = StringDecoder.DecodeString("\0557z|\u0015/.");
        buttonTool6.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
        buttonTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\0557z\u0015/.");
        buttonTool6.SharedProps.MergeOrder = 120;
        buttonTool7.SharedProps.Caption = StringDecoder.DecodeString("\u0019|6?;(z\0557");
        buttonTool7.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
        buttonTool7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u00196?;(z\0557");
        buttonTool7.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
        buttonTool7.SharedProps.MergeOrder = 120;
        popupMenuTool6.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        popupMenuTool6.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool12.InstanceProps.IsFirstInGroup = true;
        buttonTool15.InstanceProps.IsFirstInGroup = true;
        popupMenuTool6.Tools.AddRange(new ToolBase[]
        {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17
        });
        buttonTool18.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool18.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool18.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool18.SharedProps.MergeOrder = 5;
        buttonTool19.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool19.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool19.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool19.SharedProps.MergeOrder = 5;
        appearance3.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?it\u00137;=?"));
        buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance3;
        buttonTool20.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool20.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool20.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool20.SharedProps.MergeOrder = 5;
        appearance4.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?nt\u00137;=?"));
        buttonTool21.SharedProps.AppearancesSmall.Appearance = appearance4;
        buttonTool21.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool21.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool21.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool21.SharedProps.MergeOrder = 5;
        buttonTool22.SharedProps.Caption = StringDecoder.DecodeString("|\u000C3?-z>?.;36)");
        buttonTool22.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool22.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool22.SharedProps.MergeOrder = 4;
        buttonTool23.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool23.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool23.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool23.SharedProps.MergeOrder = 5;
        buttonTool24.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool24.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool24.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool24.SharedProps.MergeOrder = 5;
        popupMenuTool7.SharedProps.Caption = StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/");
        popupMenuTool7.SharedProps.ShowInCustomizer = false;
        buttonTool25.InstanceProps.IsFirstInGroup = true;
        popupMenuTool8.InstanceProps.IsFirstInGroup = true;
        buttonTool29.InstanceProps.IsFirstInGroup = true;
        popupMenuTool7.Tools.AddRange(new ToolBase[]
        {
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            popupMenuTool8,
            buttonTool29,
            buttonTool30,
            buttonTool31
        });
        buttonTool32.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool32.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool32.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool32.SharedProps.MergeOrder = 4;
        buttonTool32.SharedProps.ShowInCustomizer = false;
        buttonTool33.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool33.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool33.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool33.SharedProps.MergeOrder = 4;
        buttonTool33.SharedProps.ShowInCustomizer = false;
        buttonTool34.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool34.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool34.SharedProps.MergeOrder = 4;
        buttonTool34.SharedProps.ShowInCustomizer = false;
        popupMenuTool9.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        popupMenuTool9.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool9.SharedProps.MergeOrder = 5;
        popupMenuTool9.SharedProps.ShowInCustomizer = false;
        buttonTool37.InstanceProps.IsFirstInGroup = true;
        popupMenuTool9.Tools.AddRange(new ToolBase[]
        {
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38
        });
        popupMenuTool10.SharedProps.Caption = StringDecoder.DecodeString("|\u0015/.634?");
        popupMenuTool10.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        popupMenuTool10.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0015/.634?z\u0017?4/");
        popupMenuTool10.Tools.AddRange(new ToolBase[]
        {
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43
        });
        appearance5.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ot\u00137;=?"));
        buttonTool44.SharedProps.AppearancesSmall.Appearance = appearance5;
        buttonTool44.SharedProps.Caption = StringDecoder.DecodeString("\0557z|\u00134");
        buttonTool44.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        buttonTool44.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\0557z\u00134");
        appearance6.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?lt\u00137;=?"));
        buttonTool45.SharedProps.AppearancesSmall.Appearance = appearance6;
        buttonTool45.SharedProps.Caption = StringDecoder.DecodeString("\0557z|\u0015/.");
        buttonTool45.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        buttonTool45.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\0557z\u0015/.");
        buttonTool46.SharedProps.Caption = StringDecoder.DecodeString("\u0019|6?;(z\0557");
        buttonTool46.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        buttonTool46.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u00196?;(z\0557");
        appearance7.Image = resources.GetObject(StringDecoder.DecodeString(";**?;(;49?mt\u00137;=?"));
        buttonTool47.SharedProps.AppearancesSmall.Appearance = appearance7;
        buttonTool47.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool47.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool47.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool47.SharedProps.MergeOrder = 5;
        buttonTool48.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool48.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        buttonTool48.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool49.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool49.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool49.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u000E;)1)");
        buttonTool50.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool50.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
        buttonTool50.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool50.SharedProps.MergeOrder = 1000;
        buttonTool51.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool51.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool51.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u00175,?z\u0013.?7)");
        buttonTool51.SharedProps.MergeOrder = 5;
        this.toolbarsManager.Tools.AddRange(new ToolBase[]
        {
            popupMenuTool5,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            popupMenuTool6,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            popupMenuTool7,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            popupMenuTool9,
            popupMenuTool10,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51
        });
        // 
        // leftDockArea
        // 
        this.leftDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.leftDockArea.BackColor = SystemColors.Control;
        this.leftDockArea.DockedPosition = DockedPosition.Left;
        this.leftDockArea.ForeColor = SystemColors.ControlText;
        this.leftDockArea.Location = new Point(0, 51);
        this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.leftDockArea.Size = new Size(0, 551);
        this.leftDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // rightDockArea
        // 
        this.rightDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.rightDockArea.BackColor = SystemColors.Control;
        this.rightDockArea.DockedPosition = DockedPosition.Right;
        this.rightDockArea.ForeColor = SystemColors.ControlText;
        this.rightDockArea.Location = new Point(832, 51);
        this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightDockArea.Size = new Size(0, 551);
        this.rightDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // topDockArea
        // 
        this.topDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.topDockArea.BackColor = SystemColors.Control;
        this.topDockArea.DockedPosition = DockedPosition.Top;
        this.topDockArea.ForeColor = SystemColors.ControlText;
        this.topDockArea.Location = new Point(0, 0);
        this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.topDockArea.Size = new Size(832, 51);
        this.topDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // bottomDockArea
        // 
        this.bottomDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.bottomDockArea.BackColor = SystemColors.Control;
        this.bottomDockArea.DockedPosition = DockedPosition.Bottom;
        this.bottomDockArea.ForeColor = SystemColors.ControlText;
        this.bottomDockArea.Location = new Point(0, 602);
        this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomDockArea.Size = new Size(832, 0);
        this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // dockManager
        // 
        dockableControlPane1.Control = this.objectTree;
        dockableControlPane1.OriginalControlBounds = new Rectangle(8, 56, 256, 528);
        dockableControlPane1.Settings.AllowFloating = DefaultableBoolean.False;
        appearance8.ForeColor = Color.White;
        dockableControlPane1.Settings.CaptionAppearance = appearance8;
        dockableControlPane1.Size = new Size(100, 100);
        dockableControlPane1.Text = StringDecoder.DecodeString("");
        dockAreaPane1.Panes.AddRange(new DockablePaneBase[]
        {
            dockableControlPane1
        });
        dockAreaPane1.Size = new Size(176, 551);
        this.dockManager.DockAreas.AddRange(new DockAreaPane[]
        {
            dockAreaPane1
        });
        this.dockManager.HostControl = this;
        this.dockManager.PaneHidden += new PaneHiddenEventHandler(this.OnDockManagerPaneHidden);
        // 
        // leftUnpinnedTabs
        // 
        this.leftUnpinnedTabs.Dock = DockStyle.Left;
        this.leftUnpinnedTabs.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.leftUnpinnedTabs.Location = new Point(0, 51);
        this.leftUnpinnedTabs.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u0016?<.");
        this.leftUnpinnedTabs.Owner = this.dockManager;
        this.leftUnpinnedTabs.Size = new Size(0, 551);
        this.leftUnpinnedTabs.TabIndex = 4;
        // 
        // rightUnpinnedTabs
        // 
        this.rightUnpinnedTabs.Dock = DockStyle.Right;
        this.rightUnpinnedTabs.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.rightUnpinnedTabs.Location = new Point(832, 51);
        this.rightUnpinnedTabs.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u00083=2.");
        this.rightUnpinnedTabs.Owner = this.dockManager;
        this.rightUnpinnedTabs.Size = new Size(0, 551);
        this.rightUnpinnedTabs.TabIndex = 5;
        // 
        // topUnpinnedTabs
        // 
        this.topUnpinnedTabs.Dock = DockStyle.Top;
        this.topUnpinnedTabs.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.topUnpinnedTabs.Location = new Point(0, 51);
        this.topUnpinnedTabs.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u000E5*");
        this.topUnpinnedTabs.Owner = this.dockManager;
        this.topUnpinnedTabs.Size = new Size(832, 0);
        this.topUnpinnedTabs.TabIndex = 6;
        // 
        // bottomUnpinnedTabs
        // 
        this.bottomUnpinnedTabs.Dock = DockStyle.Bottom;
        this.bottomUnpinnedTabs.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.bottomUnpinnedTabs.Location = new Point(0, 602);
        this.bottomUnpinnedTabs.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u00185..57");
        this.bottomUnpinnedTabs.Owner = this.dockManager;
        this.bottomUnpinnedTabs.Size = new Size(832, 0);
        this.bottomUnpinnedTabs.TabIndex = 7;
        // 
        // autoHideControl
        // 
        this.autoHideControl.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.autoHideControl.Location = new Point(0, 0);
        this.autoHideControl.Name = StringDecoder.DecodeString("\u0005\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(\u001B/.5\u00123>?\u001954.(56");
        this.autoHideControl.Owner = this.dockManager;
        this.autoHideControl.TabIndex = 8;
        // 
        // dockingArea
        // 
        this.dockingArea.Controls.Add(this.dockableWindow);
        this.dockingArea.Dock = DockStyle.Left;
        this.dockingArea.Font = new Font("Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.dockingArea.Location = new Point(0, 51);
        this.dockingArea.Name = "ModuleLoadHelper";
        this.dockingArea.Owner = this.dockManager;
        this.dockingArea.Size = new Size(181, 551);
        this.dockingArea.TabIndex = 9;
        // 
        // dockableWindow
        // 
        this.dockableWindow.Controls.Add(this.objectTree);
        this.dockableWindow.Location = new Point(0, 0);
        this.dockableWindow.Name = "PRO_DockableWindow1";
        this.dockableWindow.Owner = this.dockManager;
        this.dockableWindow.Size = new Size(176, 551);
        this.dockableWindow.TabIndex = 14;
        // 
        // ObjectFinderContainer
        // 
        this.AutoScaleBaseSize = new Size(5, 13);
        base.ClientSize = new Size(832, 602);
        base.Controls.Add(this.autoHideControl);
        base.Controls.Add(this.dockingArea);
        base.Controls.Add(this.topUnpinnedTabs);
        base.Controls.Add(this.bottomUnpinnedTabs);
        base.Controls.Add(this.leftUnpinnedTabs);
        base.Controls.Add(this.rightUnpinnedTabs);
        base.Controls.Add(this.leftDockArea);
        base.Controls.Add(this.rightDockArea);
        base.Controls.Add(this.topDockArea);
        base.Controls.Add(this.bottomDockArea);
        base.Name = StringDecoder.DecodeString("\u0017;).?(\u0015/.634?\u000C3?-\u001954.;34?(");
        this.Text = StringDecoder.DecodeString("\u0015/.634?");
        ((ISupportInitialize)this.toolbarsManager).EndInit();
        ((ISupportInitialize)this.dockManager).EndInit();
        this.dockingArea.ResumeLayout(false);
        this.dockableWindow.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    private void OnDockManagerPaneHidden(object sender, PaneHiddenEventArgs e)
    {
        // Only a pinned pane that is no longer visible clears the flag; a pane that is not pinned
        // leaves it set.
        if (!e.Pane.IsVisible && e.Pane.Pinned && base.GetViewContext() != null)
        {
            SetObjectTreeShown(base.GetViewContext(), false);
        }
    }

    // The setting that remembers whether the object tree pane is shown (shown unless hidden once).
    private const string ShowObjectTreeKey = "ShowMasterOutlineObjectTree";

    private static bool IsObjectTreeShown(ViewContext context)
    {
        ViewContext.SettingsStore store = context.Settings.Store;
        return !store.KeyExists(ShowObjectTreeKey) || store.GetBool(ShowObjectTreeKey);
    }

    private static void SetObjectTreeShown(ViewContext context, bool shown)
    {
        context.Settings.Store.SetValue(ShowObjectTreeKey, shown, true);
    }

    private void ClosePane(Control control)
    {
        DockablePaneBase pane = this.dockManager != null ? this.dockManager.PaneFromControl(control) : null;
        if (pane != null)
        {
            pane.Close();
        }
    }

    // Lays the panes out as saved (the dock manager's XML layout).
    private void LoadDockLayout(string layout)
    {
        // A missing dock manager or a null or empty layout leaves the current layout as it is.
        if (this.dockManager == null || layout == null || layout.Length == 0)
        {
            return;
        }
        // The layout text is encoded as UTF-8 bytes so LoadFromXML can read it from a stream, and
        // the stream is disposed after loading.
        using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(layout)))
        {
            this.dockManager.LoadFromXML(stream);
        }
    }
}
