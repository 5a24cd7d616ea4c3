/*
 * Hosts a metric grid view inside a form whose menus and toolbars come from a toolbars manager.
 * The constructor builds the designer layout first and then registers the toolbars manager with
 * the base view. CreateChildView supplies the content: a MetricGridForm parented to this form and
 * docked to fill the space between the four toolbar dock areas. InitializeComponent builds one
 * main menu bar with a popup menu and button tools, inside BeginInit/EndInit and
 * SuspendLayout/ResumeLayout so the settings are applied together.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinTabbedMdi;

#region ToolbarHostForm
/// <summary>
/// This class is a System.Windows.Forms.Form which contains a System.ComponentModel.Container data member.
/// </summary>
public class ToolbarHostForm : ToolbarViewBase
{
	private System.ComponentModel.Container components;
	private MetricGridForm BSCModifier;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager BSCToolbarsManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea LeftDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea RightDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea TopDockArea;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea BottomDockArea;

#region Constructors

	// --------------------------------------------------------
	// This constructor takes the view context as a parameter.
	// --------------------------------------------------------
	public ToolbarHostForm(ViewContext context, bool blnAllowDestructiveDataOperations):base(context, blnAllowDestructiveDataOperations)
	{
		// InitializeComponent must run first because it creates BSCToolbarsManager; registering
		// before it would pass null.
		InitializeComponent();
		RegisterToolbarsManager(this.BSCToolbarsManager);
	}
#endregion

	// -------------------------------------------------
	// This method instantiates the view.
	// -------------------------------------------------
	protected override ChildView CreateChildView(ViewContext context)
	{
		this.BSCModifier = new MetricGridForm(context);
		((Control)this.BSCModifier).Parent = (Control)this;
		((Control)this.BSCModifier).Dock = DockStyle.Fill;
		return this.BSCModifier;
	}
	protected override void Dispose(bool disposing)
	{
		// components owns the toolbars manager, so disposing it also releases that manager.
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}
	public override object ModelViewContainerId
	{
		get
		{
			return 13;
		}
	}
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u0017?.(39\u001B9.354)\u001B>>\u000E(;9134=\u001F4.(#"));
		Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u0017?.(39\u001B9.354)\u001B>>\u000E(;9134=\u001F4.(#"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u0017?.(39\u001B9.354)\u000C3?-\n?(<5(7;49?\u001D(;*2"));
		Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\u0017?.(39\u001B9.354)\u000C3?-\n?(<5(7;49?\u001D(;*2"));
		this.BSCToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.TopDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.RightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.LeftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.BottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(this.BSCToolbarsManager)).BeginInit();
		this.SuspendLayout();
		// 
		// BSCToolbarsManager
		// 
		this.BSCToolbarsManager.DesignerFlags = 1;
		this.BSCToolbarsManager.DockWithinContainer = this;
		this.BSCToolbarsManager.ShowFullMenusDelay = 500;
		// 
		// ultraToolbar1
		// 
		ultraToolbar1.DockedColumn = 0;
		ultraToolbar1.DockedRow = 0;
		ultraToolbar1.IsMainMenuBar = true;
		ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
		ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																								popupMenuTool1});
		this.BSCToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																											   ultraToolbar1});
		// 
		// buttonTool1
		// 
		buttonTool1.SharedProps.Caption = StringDecoder.DecodeString("|\u001B>>z\u000E(;9134=z\u001F4.(#ttt");
		buttonTool1.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool1.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001B>>z\u000E(;9134=z\u001F4.(#");
		buttonTool1.SharedProps.MergeOrder = 5;
		// 
		// popupMenuTool2
		// 
		popupMenuTool2.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
		popupMenuTool2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		popupMenuTool2.SharedProps.CustomizerCaption = "";
		popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							buttonTool2,
																							buttonTool3});
		// 
		// buttonTool4
		// 
		buttonTool4.SharedProps.Caption = "";
		buttonTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
		buttonTool4.SharedProps.CustomizerCaption = "";
		this.BSCToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									buttonTool1,
																									popupMenuTool2,
																									buttonTool4});
		// 
		// TopDockArea
		// 
		this.TopDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.TopDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.TopDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.TopDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.TopDockArea.Location = new System.Drawing.Point(0, 0);
		this.TopDockArea.Name = StringDecoder.DecodeString("\u0005\u0017?.(39)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.TopDockArea.Size = new System.Drawing.Size(328, 49);
		this.TopDockArea.ToolbarsManager = this.BSCToolbarsManager;
		// 
		// RightDockArea
		// 
		this.RightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.RightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.RightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.RightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.RightDockArea.Location = new System.Drawing.Point(328, 49);
		this.RightDockArea.Name = StringDecoder.DecodeString("\u0005\u0017?.(39)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.RightDockArea.Size = new System.Drawing.Size(0, 214);
		this.RightDockArea.ToolbarsManager = this.BSCToolbarsManager;
		// 
		// LeftDockArea
		// 
		this.LeftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.LeftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.LeftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.LeftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.LeftDockArea.Location = new System.Drawing.Point(0, 49);
		this.LeftDockArea.Name = StringDecoder.DecodeString("\u0005\u0017?.(39)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.LeftDockArea.Size = new System.Drawing.Size(0, 214);
		this.LeftDockArea.ToolbarsManager = this.BSCToolbarsManager;
		// 
		// BottomDockArea
		// 
		this.BottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.BottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.BottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.BottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.BottomDockArea.Location = new System.Drawing.Point(0, 263);
		this.BottomDockArea.Name = StringDecoder.DecodeString("\u0005\u0017?.(39)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.BottomDockArea.Size = new System.Drawing.Size(328, 0);
		this.BottomDockArea.ToolbarsManager = this.BSCToolbarsManager;
		// 
		// ToolbarHostForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(328, 263);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.LeftDockArea,
																									  this.RightDockArea,
																									  this.TopDockArea,
																									  this.BottomDockArea});
		this.Name = StringDecoder.DecodeString("\u0017?.(39)\u000C3?-\u001954.;34?(");
		this.Text = StringDecoder.DecodeString("\u000E(;9134=u\u0017?.(39)");
		((System.ComponentModel.ISupportInitialize)(this.BSCToolbarsManager)).EndInit();
		this.ResumeLayout(false);

	}
}

#endregion
