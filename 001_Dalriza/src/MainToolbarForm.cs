/*
 * Sets up a form that hosts a toolbars manager with a main menu bar, a hidden second toolbar, four
 * dock areas and many button and popup menu tools. The constructor builds all of these and then
 * registers the manager with the base class. CreateChildView makes the child view that fills the
 * form and keeps it for GetChildView.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

public class MainToolbarForm : ToolbarViewBase
{
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
	private System.ComponentModel.Container components;
	private CellImageApplier childView;

	public MainToolbarForm(ViewContext context, bool flag) : base(context, flag)
	{
		InitializeComponent();
		// InitializeComponent must run first, so the manager passed here already exists and holds
		// its toolbars and tools.
		RegisterToolbarsManager(this.toolbarsManager);
	}

	protected override ChildView CreateChildView(ViewContext context)
	{
		// GetChildView returns null until this method has run.
		this.childView = new CellImageApplier(context);
		this.childView.Parent = this;
		this.childView.Dock = System.Windows.Forms.DockStyle.Fill;
		return this.childView;
	}

	protected override void Dispose(bool disposing)
	{
		// The toolbars manager was created inside components, so disposing the container also
		// releases the manager.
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
			return 2;
		}
	}

	public CellImageApplier GetChildView()
	{
		return this.childView;
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u000C3?-\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u001954.?\".\u0017?4/)"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u0015*?4\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001F).37;.354"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001957*6?.?\u000E;)1"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u00175,?\u000E5\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u00192;4=?\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001D(5/*"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001B..;927?4.)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u0015*?4\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001957*6?.?\u000E;)1"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u00175,?\u000E5\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainToolbarForm));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001F).37;.354"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u000C3?-\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B9.3,?\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\t92?>/6?\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B9.3,?\u000E;)1\t92?>/6?\u001E?.;36)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001957*6?.?>\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B66\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B9.3,?\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\t92?>/6?\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001F).37;.?\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u0018/>=?.\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001957*6?.?>\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B66\u000E;)1)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B9.3,?\u000E;)1\u001E?.;36)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001D(5/*"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u00192;4=?\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000C3?-\u000E;)1\u001B9.3,?\u000E;)1\t92?>/6?\u001E?.;36)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001B..;927?4.)"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u001B9.354)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u001B9.354)\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u0015*?4\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001F).37;.354"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u0008?95(>\r5(1\u001F\"*?4)?)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001957*6?.?\u000E;)1"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u00175,?\u000E5\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u00192;4=?\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001D(5/*"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001F7;36"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\u001B..;927?4.)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u000E;)1\u001B9.354)\u000C3?-\n(50?9."));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString(""));
		this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
		this.SuspendLayout();
		// 
		// ToolbarsManager
		// 
		this.toolbarsManager.DesignerFlags = 1;
		this.toolbarsManager.DockWithinContainer = this;
		this.toolbarsManager.DockWithinContainerBaseType = typeof(ToolbarViewBase);
		this.toolbarsManager.ShowFullMenusDelay = 500;
		// 
		// ultraToolbar1
		// 
		ultraToolbar1.DockedColumn = 0;
		ultraToolbar1.DockedRow = 0;
		ultraToolbar1.IsMainMenuBar = true;
		ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															   popupMenuTool1,
															   popupMenuTool2});
		ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		// 
		// ultraToolbar2
		// 
		ultraToolbar2.DockedColumn = 0;
		ultraToolbar2.DockedRow = 1;
		ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															   popupMenuTool3});
		ultraToolbar2.Text = StringDecoder.DecodeString("\u001954.?\".\u0017?4/)");
		ultraToolbar2.Visible = false;
		// 
		// ToolbarsManager
		// 
		this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
															ultraToolbar1,
															ultraToolbar2});
		// 
		// popupMenuTool4
		// 
		popupMenuTool4.SharedProps.Caption = StringDecoder.DecodeString("\u001B9.354)");
		popupMenuTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		popupMenuTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool2.InstanceProps.IsFirstInGroup = true;
		buttonTool4.InstanceProps.IsFirstInGroup = true;
		buttonTool7.InstanceProps.IsFirstInGroup = true;
		buttonTool9.InstanceProps.IsFirstInGroup = true;
		buttonTool10.InstanceProps.IsFirstInGroup = true;
		buttonTool11.InstanceProps.IsFirstInGroup = true;
		popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															buttonTool1,
															buttonTool2,
															buttonTool3,
															buttonTool4,
															buttonTool5,
															buttonTool6,
															buttonTool7,
															buttonTool8,
															buttonTool9,
															buttonTool10,
															buttonTool11,
															buttonTool12});
		// 
		// buttonTool13
		// 
		buttonTool13.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool13.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool13.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool13.SharedProps.MergeOrder = 5;
		// 
		// buttonTool14
		// 
		buttonTool14.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool14.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool14.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool14.SharedProps.MergeOrder = 5;
		// 
		// buttonTool15
		// 
		buttonTool15.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool15.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool15.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool15.SharedProps.MergeOrder = 5;
		// 
		// buttonTool16
		// 
		buttonTool16.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool16.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool16.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool16.SharedProps.MergeOrder = 5;
		// 
		// appearance1
		// 
		appearance1.Image = ((object)(resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"))));
		// 
		// buttonTool17
		// 
		buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance1;
		buttonTool17.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool17.SharedProps.Category = StringDecoder.DecodeString("\u001C36?");
		buttonTool17.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u0014?-z\u000E;)1");
		buttonTool17.SharedProps.MergeOrder = 3;
		// 
		// buttonTool18
		// 
		buttonTool18.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool18.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool18.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool18.SharedProps.MergeOrder = 7;
		// 
		// buttonTool19
		// 
		buttonTool19.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool19.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool19.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool19.SharedProps.MergeOrder = 7;
		// 
		// popupMenuTool5
		// 
		popupMenuTool5.SharedProps.Caption = StringDecoder.DecodeString("|\u000C3?-");
		popupMenuTool5.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		popupMenuTool5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u0017?4/");
		popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															buttonTool20,
															buttonTool21,
															buttonTool22,
															buttonTool23,
															buttonTool24});
		// 
		// buttonTool25
		// 
		buttonTool25.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool25.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool25.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool25.SharedProps.MergeOrder = 1;
		// 
		// buttonTool26
		// 
		buttonTool26.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool26.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool26.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool26.SharedProps.MergeOrder = 2;
		// 
		// buttonTool27
		// 
		buttonTool27.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool27.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool27.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool27.SharedProps.MergeOrder = 3;
		// 
		// buttonTool28
		// 
		buttonTool28.SharedProps.Caption = StringDecoder.DecodeString("\u000E;)1z|\u0018/>=?.");
		buttonTool28.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool28.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u000E;)1z\u0018/>=?.");
		buttonTool28.SharedProps.MergeOrder = 4;
		// 
		// buttonTool29
		// 
		buttonTool29.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool29.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool29.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool29.SharedProps.MergeOrder = 4;
		// 
		// buttonTool30
		// 
		buttonTool30.SharedProps.Caption = StringDecoder.DecodeString("\u001B66z|\u000E;)1)");
		buttonTool30.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool30.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool30.SharedProps.MergeOrder = 4;
		// 
		// buttonTool31
		// 
		buttonTool31.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool31.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool31.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool31.SharedProps.MergeOrder = 7;
		// 
		// buttonTool32
		// 
		buttonTool32.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool32.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool32.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool32.SharedProps.MergeOrder = 1;
		// 
		// buttonTool33
		// 
		buttonTool33.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool33.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool33.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001D(5/*z\u000E;)1)");
		buttonTool33.SharedProps.MergeOrder = 5;
		// 
		// buttonTool34
		// 
		buttonTool34.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool34.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool34.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool34.SharedProps.MergeOrder = 5;
		// 
		// buttonTool35
		// 
		buttonTool35.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool35.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
		buttonTool35.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool35.SharedProps.MergeOrder = 2;
		// 
		// buttonTool36
		// 
		buttonTool36.SharedProps.Caption = StringDecoder.DecodeString("|\u001B..;927?4.)ttt");
		buttonTool36.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool36.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool36.SharedProps.MergeOrder = 7;
		// 
		// popupMenuTool6
		// 
		popupMenuTool6.SharedProps.Caption = StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/");
		popupMenuTool6.SharedProps.ShowInCustomizer = false;
		buttonTool37.InstanceProps.IsFirstInGroup = true;
		popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															buttonTool37,
															buttonTool38,
															buttonTool39,
															buttonTool40,
															popupMenuTool7});
		// 
		// popupMenuTool8
		// 
		popupMenuTool8.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
		popupMenuTool8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		popupMenuTool8.SharedProps.ShowInCustomizer = false;
		buttonTool42.InstanceProps.IsFirstInGroup = true;
		popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															buttonTool41,
															buttonTool42,
															buttonTool43,
															buttonTool44,
															buttonTool45,
															buttonTool46,
															buttonTool47,
															buttonTool48,
															buttonTool49,
															buttonTool50,
															buttonTool51});
		// 
		// buttonTool52
		// 
		buttonTool52.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool52.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool52.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool52.SharedProps.MergeOrder = 1;
		buttonTool52.SharedProps.ShowInCustomizer = false;
		// 
		// buttonTool53
		// 
		buttonTool53.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool53.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool53.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool53.SharedProps.MergeOrder = 1;
		buttonTool53.SharedProps.ShowInCustomizer = false;
		// 
		// buttonTool54
		// 
		buttonTool54.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool54.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool54.SharedProps.MergeOrder = 1;
		buttonTool54.SharedProps.ShowInCustomizer = false;
		// 
		// buttonTool55
		// 
		buttonTool55.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool55.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool55.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
		buttonTool55.SharedProps.MergeOrder = 5;
		// 
		// buttonTool56
		// 
		buttonTool56.SharedProps.Caption = StringDecoder.DecodeString("");
		buttonTool56.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool56.SharedProps.MergeOrder = 1;
		buttonTool56.SharedProps.ShowInCustomizer = false;
		// 
		// ToolbarsManager
		// 
		this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
															popupMenuTool4,
															buttonTool13,
															buttonTool14,
															buttonTool15,
															buttonTool16,
															buttonTool17,
															buttonTool18,
															buttonTool19,
															popupMenuTool5,
															buttonTool25,
															buttonTool26,
															buttonTool27,
															buttonTool28,
															buttonTool29,
															buttonTool30,
															buttonTool31,
															buttonTool32,
															buttonTool33,
															buttonTool34,
															buttonTool35,
															buttonTool36,
															popupMenuTool6,
															popupMenuTool8,
															buttonTool52,
															buttonTool53,
															buttonTool54,
															buttonTool55,
															buttonTool56});
		// 
		// leftDockArea
		// 
		this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location = new System.Drawing.Point(0, 51);
		this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.leftDockArea.Size = new System.Drawing.Size(0, 212);
		this.leftDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// rightDockArea
		// 
		this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location = new System.Drawing.Point(328, 51);
		this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size = new System.Drawing.Size(0, 212);
		this.rightDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// topDockArea
		// 
		this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.topDockArea.Location = new System.Drawing.Point(0, 0);
		this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.topDockArea.Size = new System.Drawing.Size(328, 51);
		this.topDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 263);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u000E;)1\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(328, 0);
		this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// MainToolbarForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(328, 263);
		this.Controls.Add(this.leftDockArea);
		this.Controls.Add(this.rightDockArea);
		this.Controls.Add(this.topDockArea);
		this.Controls.Add(this.bottomDockArea);
		this.Name = StringDecoder.DecodeString("\u000E;)1\u000C3?-\u001954.;34?(");
		this.Text = StringDecoder.DecodeString("\u000E;)1)");
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
		this.ResumeLayout(false);

	}


}
