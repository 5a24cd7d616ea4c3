/*
 * Hosts a task chooser view that fills the form, with a toolbars manager at the edges and a dock
 * manager that docks a project tree pane along the bottom. InitializeComponent builds the
 * toolbars, menu tools and docking layout, and the constructor then registers the toolbars manager
 * with the base class. The task chooser is created in CreateChildView and kept in a field, and its
 * active-entry event drives the project tree. When the selected entry changes, the tree is cleared
 * if nothing is selected, or rebuilt from that entry's branch entries as read from the chooser's
 * view state. Activating the form moves focus into the task chooser unless it already holds it.
 */
using System;
using Drawing = System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;

/// <summary>
/// Docked toolbar form hosting the task chooser and a docked project tree.
/// </summary>
public class DockedToolbarForm : ToolbarViewBase
{
    /// <summary>
    /// Owns the toolbars manager and the dock manager, which are both constructed with it, so
    /// disposing it in Dispose releases both.
    /// </summary>
    private System.ComponentModel.Container components;
    /// <summary>
    /// Placed inside dockableWindow1 in the bottom docking area; its nodes are cleared or rebuilt
    /// only by TaskChooser_ActiveEntryChanged.
    /// </summary>
    private ProjectTreeControl projectTreeControl;
    /// <summary>
    /// Configured in InitializeComponent and then handed to RegisterToolbarsManager in the
    /// constructor, so that call must come after InitializeComponent.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
    private System.Windows.Forms.Panel panel1;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewBasedControl_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewBasedControl_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewBasedControl_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewBasedControl_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewBasedControl_Unpinned_Tab_Area_Left;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewBasedControl_Unpinned_Tab_Area_Right;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewBasedControl_Unpinned_Tab_Area_Top;
    private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewBasedControl_Unpinned_Tab_Area_Bottom;
    private Infragistics.Win.UltraWinDock.AutoHideControl _ViewBasedControl_AutoHideControl;
    private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
    private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
    /// <summary>
    /// Assigned only in CreateChildView and null until then, so the constructor, OnActivated and
    /// the selection handler each test it before use.
    /// </summary>
    private TaskChooserView FormUltraTabControl;

    //============================================================================
    //																DockedToolbarForm()
    //============================================================================
    public DockedToolbarForm( ViewContext parentMainView, bool transactionalModel ) :
        base( parentMainView, transactionalModel )
    {
        //---
        // Required for designer support.
        //---
        InitializeComponent();
        //---
        // Hook up the UltraToolbarsManager.
        //---
        this.RegisterToolbarsManager( ultraToolbarsManager );
        //---
        // Hook up to our entry selection event.
        //---
        if ( this.FormUltraTabControl != null )
             this.FormUltraTabControl.AddActiveEntryChangedHandler( new EventHandler( TaskChooser_ActiveEntryChanged ) ) ;
    }

    //============================================================================
    //																CreateChildView()
    //============================================================================
    /// <summary>
    /// Create our form.
    /// </summary>
    /// <param name="oParentMainView">A reference to our parent MainView.</param>
    /// <returns>An instance of TaskChooserView</returns>
    protected override ChildView CreateChildView( ViewContext oParentMainView )
    {
        // The new view is stored in the field as well as returned, so that OnActivated and the
        // selection handler can reach it later.
        this.FormUltraTabControl = new TaskChooserView( oParentMainView );

        // As a child with fill docking, the task chooser takes the client area left over after the
        // toolbar dock areas and the bottom docking area claim their edges.
        this.FormUltraTabControl.Parent = this;
        this.FormUltraTabControl.Dock = DockStyle.Fill;
        // In WinForms the front of the z-order is docked last, so bringing the fill control to the
        // front lets it take only the remaining space instead of sitting under the docked areas.
        this.FormUltraTabControl.BringToFront();

        return this.FormUltraTabControl;
    }

    //============================================================================
    //																   OnActivated()
    //============================================================================
    protected override void OnActivated( EventArgs e )
    {
        //---
        // Call parent.
        //---
        base.OnActivated( e );
        //---
        // When our workspaces activate, give the focus to our form.
        //---
        if ( this.FormUltraTabControl != null && !this.FormUltraTabControl.ContainsFocus )
             this.FormUltraTabControl.Focus() ;
    }

    //============================================================================
    //																	   <dispose>
    //============================================================================
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Managed components are released only on explicit disposal; when disposing is false,
        // control passes straight to the base.
        if ( disposing )
        {
            if ( components != null )
                components.Dispose() ;
        }

        base.Dispose( disposing );
    }

    //============================================================================
    //																	 <properties>
    //============================================================================
    public override Object ModelViewContainerId { get { return ( uint ) 14 ; } }

    //============================================================================
    //														  InitializeComponent()
    //============================================================================
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u0015/.634?\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001954.?\".\u0017?4/)"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u0008?95(>\r5(1\u001F\"*?4)?)"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u001957*6?.?"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u000C3?-\u000E;)1)"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u0008?95(>\r5(1\u001F\"*?4)?)"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u001957*6?.?"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExportToExcel");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExportToExcel");
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u000C3?-\u000E;)1)"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u0015/.634?\u0017;34\u0017?4/"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\0557\u000E5\u0018(;492"));
        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\0557\u000E5\u0018(;492"));
        Infragistics.Win.UltraWinDock.DockAreaPane mainPane = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("3c24aa97-43ab-43be-be9c-2984ecc4b13f"));
        Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ded22ebb-f627-4b52-90f6-a6111076fb8a"), new System.Guid("ca0bbdaf-b885-4113-bdf7-8fc9cb99757c"), -1, new System.Guid("69c3b07f-1cb0-4223-8d26-b55a3ff20c6d"), -1);
        this.projectTreeControl = new ProjectTreeControl();
        this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
        this.panel1 = new System.Windows.Forms.Panel();
        this._ViewBasedControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._ViewBasedControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._ViewBasedControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
        this._ViewBasedControl_Unpinned_Tab_Area_Left = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._ViewBasedControl_Unpinned_Tab_Area_Right = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._ViewBasedControl_Unpinned_Tab_Area_Top = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._ViewBasedControl_AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
        this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
        this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
        this.dockableWindow1.SuspendLayout();
        this.windowDockingArea1.SuspendLayout();
        this.SuspendLayout();
        // 
        // projectTreeControl
        // 
        this.projectTreeControl.Location = new System.Drawing.Point(0, 18);
        this.projectTreeControl.Name = StringDecoder.DecodeString("7\n;(?4.\u000E(??");
        this.projectTreeControl.Size = new System.Drawing.Size(920, 101);
        this.projectTreeControl.TabIndex = 0;
        this.projectTreeControl.TabStop = false;
        // 
        // ultraToolbarsManager
        // 
        this.ultraToolbarsManager.DesignerFlags = 1;
        this.ultraToolbarsManager.DockWithinContainer = this;
        this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(ToolbarViewBase);
        this.ultraToolbarsManager.ShowFullMenusDelay = 500;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        popupMenuTool1,
        popupMenuTool2});
        ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 1;
        ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        popupMenuTool3});
        ultraToolbar2.Text = StringDecoder.DecodeString("\u001954.?\".\u0017?4/)");
        ultraToolbar2.Visible = false;
        this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
        ultraToolbar1,
        ultraToolbar2});
        buttonTool1.SharedProps.Caption = "";
        buttonTool1.SharedProps.Category = StringDecoder.DecodeString("\u000E;)1z\u0019255)?(");
        buttonTool1.SharedProps.CustomizerCaption = "";
        buttonTool2.SharedProps.Caption = StringDecoder.DecodeString("|\u001957*6?.?ttt");
        buttonTool2.SharedProps.Category = StringDecoder.DecodeString("\u000E;)1z\u0019255)?(");
        buttonTool2.SharedProps.CustomizerCaption = "";
        buttonTool2.SharedProps.MergeOrder = 1;
        popupMenuTool4.SharedProps.Caption = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        buttonTool3,
        buttonTool4,
        buttonTool5,
        buttonTool6});
        popupMenuTool5.SharedProps.Caption = StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/");
        popupMenuTool5.SharedProps.ShowInCustomizer = false;
        popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        buttonTool7});
        buttonTool8.SharedProps.Caption = "";
        buttonTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool8.SharedProps.MergeOrder = 1;
        buttonTool8.SharedProps.ShowInCustomizer = false;
        buttonTool9.SharedProps.Caption = "";
        buttonTool9.SharedProps.Category = StringDecoder.DecodeString("\u000E;)1z\u0019255)?(");
        buttonTool9.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u000E;)1");
        buttonTool10.SharedProps.Caption = "";
        buttonTool10.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool10.SharedProps.CustomizerCaption = "";
        buttonTool10.SharedProps.MergeOrder = 1;
        popupMenuTool6.SharedProps.Caption = StringDecoder.DecodeString("|\u0015/.634?");
        popupMenuTool6.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        buttonTool11});
        buttonTool12.SharedProps.Caption = "";
        buttonTool12.SharedProps.Category = StringDecoder.DecodeString("\u0015/.634?");
        buttonTool12.SharedProps.CustomizerCaption = "";
        this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
        buttonTool1,
        buttonTool2,
        popupMenuTool4,
        popupMenuTool5,
        buttonTool8,
        buttonTool9,
        buttonTool10,
        popupMenuTool6,
        buttonTool12});
        // 
        // panel1
        // 
        this.panel1.Cursor = System.Windows.Forms.Cursors.Default;
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 51);
        this.panel1.Name = StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u0005\u001C366\u0005\n;4?6");
        this.panel1.Size = new System.Drawing.Size(920, 115);
        this.panel1.TabIndex = 0;
        // 
        // _ViewBasedControl_Toolbars_Dock_Area_Left
        // 
        this._ViewBasedControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ViewBasedControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
        this._ViewBasedControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this._ViewBasedControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ViewBasedControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 51);
        this._ViewBasedControl_Toolbars_Dock_Area_Left.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this._ViewBasedControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 239);
        this._ViewBasedControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // _ViewBasedControl_Toolbars_Dock_Area_Right
        // 
        this._ViewBasedControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ViewBasedControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
        this._ViewBasedControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this._ViewBasedControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ViewBasedControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(920, 51);
        this._ViewBasedControl_Toolbars_Dock_Area_Right.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this._ViewBasedControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 239);
        this._ViewBasedControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // _ViewBasedControl_Toolbars_Dock_Area_Top
        // 
        this._ViewBasedControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ViewBasedControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
        this._ViewBasedControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this._ViewBasedControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ViewBasedControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
        this._ViewBasedControl_Toolbars_Dock_Area_Top.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this._ViewBasedControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(920, 51);
        this._ViewBasedControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // _ViewBasedControl_Toolbars_Dock_Area_Bottom
        // 
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 290);
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(920, 0);
        this._ViewBasedControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
        // 
        // ultraDockManager
        // 
        dockableControlPane1.Control = this.projectTreeControl;
        dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(32, 40, 144, 224);
        dockableControlPane1.Size = new System.Drawing.Size(100, 100);
        dockableControlPane1.Text = StringDecoder.DecodeString("\n;(?4.)");
        mainPane.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
        dockableControlPane1});
        mainPane.Size = new System.Drawing.Size(920, 119);
        this.ultraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
        mainPane});
        this.ultraDockManager.HostControl = this;
        // 
        // _ViewBasedControl_Unpinned_Tab_Area_Left
        // 
        this._ViewBasedControl_Unpinned_Tab_Area_Left.Dock = System.Windows.Forms.DockStyle.Left;
        this._ViewBasedControl_Unpinned_Tab_Area_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._ViewBasedControl_Unpinned_Tab_Area_Left.Location = new System.Drawing.Point(0, 51);
        this._ViewBasedControl_Unpinned_Tab_Area_Left.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u0016?<.");
        this._ViewBasedControl_Unpinned_Tab_Area_Left.Owner = this.ultraDockManager;
        this._ViewBasedControl_Unpinned_Tab_Area_Left.Size = new System.Drawing.Size(0, 239);
        this._ViewBasedControl_Unpinned_Tab_Area_Left.TabIndex = 5;
        // 
        // _ViewBasedControl_Unpinned_Tab_Area_Right
        // 
        this._ViewBasedControl_Unpinned_Tab_Area_Right.Dock = System.Windows.Forms.DockStyle.Right;
        this._ViewBasedControl_Unpinned_Tab_Area_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._ViewBasedControl_Unpinned_Tab_Area_Right.Location = new System.Drawing.Point(920, 51);
        this._ViewBasedControl_Unpinned_Tab_Area_Right.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u00083=2.");
        this._ViewBasedControl_Unpinned_Tab_Area_Right.Owner = this.ultraDockManager;
        this._ViewBasedControl_Unpinned_Tab_Area_Right.Size = new System.Drawing.Size(0, 239);
        this._ViewBasedControl_Unpinned_Tab_Area_Right.TabIndex = 6;
        // 
        // _ViewBasedControl_Unpinned_Tab_Area_Top
        // 
        this._ViewBasedControl_Unpinned_Tab_Area_Top.Dock = System.Windows.Forms.DockStyle.Top;
        this._ViewBasedControl_Unpinned_Tab_Area_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._ViewBasedControl_Unpinned_Tab_Area_Top.Location = new System.Drawing.Point(0, 51);
        this._ViewBasedControl_Unpinned_Tab_Area_Top.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u000E5*");
        this._ViewBasedControl_Unpinned_Tab_Area_Top.Owner = this.ultraDockManager;
        this._ViewBasedControl_Unpinned_Tab_Area_Top.Size = new System.Drawing.Size(920, 0);
        this._ViewBasedControl_Unpinned_Tab_Area_Top.TabIndex = 7;
        // 
        // _ViewBasedControl_Unpinned_Tab_Area_Bottom
        // 
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.Location = new System.Drawing.Point(0, 290);
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u000F4*344?>\u000E;8\u001B(?;\u00185..57");
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.Owner = this.ultraDockManager;
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.Size = new System.Drawing.Size(920, 0);
        this._ViewBasedControl_Unpinned_Tab_Area_Bottom.TabIndex = 8;
        // 
        // _ViewBasedControl_AutoHideControl
        // 
        this._ViewBasedControl_AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._ViewBasedControl_AutoHideControl.Location = new System.Drawing.Point(0, 0);
        this._ViewBasedControl_AutoHideControl.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(\u001B/.5\u00123>?\u001954.(56");
        this._ViewBasedControl_AutoHideControl.Owner = this.ultraDockManager;
        this._ViewBasedControl_AutoHideControl.TabIndex = 9;
        // 
        // dockableWindow1
        // 
        this.dockableWindow1.Controls.Add(this.projectTreeControl);
        this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
        this.dockableWindow1.Name = "dockableWindow1";
        this.dockableWindow1.Owner = this.ultraDockManager;
        this.dockableWindow1.Size = new System.Drawing.Size(920, 119);
        this.dockableWindow1.TabIndex = 20;
        // 
        // windowDockingArea1
        // 
        this.windowDockingArea1.Controls.Add(this.dockableWindow1);
        this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.windowDockingArea1.Location = new System.Drawing.Point(0, 166);
        this.windowDockingArea1.Name = "windowDockingArea1";
        this.windowDockingArea1.Owner = this.ultraDockManager;
        this.windowDockingArea1.Size = new System.Drawing.Size(920, 124);
        this.windowDockingArea1.TabIndex = 15;
        // 
        // DockedToolbarForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(920, 290);
        this.Controls.Add(this._ViewBasedControl_AutoHideControl);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.windowDockingArea1);
        this.Controls.Add(this._ViewBasedControl_Unpinned_Tab_Area_Top);
        this.Controls.Add(this._ViewBasedControl_Unpinned_Tab_Area_Bottom);
        this.Controls.Add(this._ViewBasedControl_Unpinned_Tab_Area_Left);
        this.Controls.Add(this._ViewBasedControl_Unpinned_Tab_Area_Right);
        this.Controls.Add(this._ViewBasedControl_Toolbars_Dock_Area_Left);
        this.Controls.Add(this._ViewBasedControl_Toolbars_Dock_Area_Right);
        this.Controls.Add(this._ViewBasedControl_Toolbars_Dock_Area_Top);
        this.Controls.Add(this._ViewBasedControl_Toolbars_Dock_Area_Bottom);
        this.Name = StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u000C3?-\u001954.;34?(");
        this.Text = StringDecoder.DecodeString("\u000E;)1z\u0019255)?(");
        ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
        this.dockableWindow1.ResumeLayout(false);
        this.windowDockingArea1.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #region TaskChooser_ActiveEntryChanged

    //============================================================================
    //                                    TaskChooser_ActiveEntryChanged()
    //============================================================================
    private void TaskChooser_ActiveEntryChanged( Object sender, EventArgs e )
    {
        // If either the tree or the chooser is missing, the handler returns without doing anything
        // rather than throwing.
        if ( this.projectTreeControl == null || this.FormUltraTabControl == null ) return ;

        // The selected entry is read from the chooser each time, not from the event arguments,
        // which carry no data here.
        TaskChooserEntry oSelectedEntry = this.FormUltraTabControl.GetSelectedEntry() ;
        //---
        // Without a selected entry the project tree is emptied.
        //---
        if ( oSelectedEntry == null )
        {
            this.projectTreeControl.ClearNodes() ;
            return ;
        }
        //---
        // Otherwise rebuild the tree for the branches of the selected entry.
        //---
        ArrayList aBranchEntries = this.FormUltraTabControl.GetViewState().GetBranchEntries( oSelectedEntry ) ;
        // The tree gets both the selected entry and the branch list for it, so RebuildNodes
        // depends on GetBranchEntries returning a list for any non-null entry.
        this.projectTreeControl.RebuildNodes( oSelectedEntry , aBranchEntries ) ;
    }

    #endregion TaskChooser_ActiveEntryChanged
}
