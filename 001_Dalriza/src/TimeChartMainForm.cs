/*
 * TimeChartMainForm is a composite view container that builds toolbar dock areas, registers its
 * toolbars manager and creates a TimeChartInfoForm as its filling child view. TimeChartInfoForm
 * lays out a dark top criteria panel with a label and combo editor beside a list view. It routes
 * every command through a static attribute handler built with the ChildView base registration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Dalriza;
using Dalriza.Command;
using Dalriza.Record;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

public partial class TimeChartInfoForm:ChildView {
	public override bool RouteCommand(CommandArgs command,CommandHandleCode how,Object with) {
		// Commands go only to the static handler; this form adds no fallback routing.
		return routeECHO.Handle(this,command,how,with);
	}

	protected override void RefreshFilters() {
		base.RefreshFilters();
	}

	override protected int InformationFormId {
		get {
			return 170;
		}
	}

	private void InitializeComponent() {
		this.iactivityCriteria=new System.Windows.Forms.Panel();
		this.monthComboEditor=new ChartSelectorCombo();
		this.monthLabel=new System.Windows.Forms.Label();
		this.forEveryDropDown=new NoteItemView();
		((System.Windows.Forms.Control) (this.iactivityCriteria)).SuspendLayout();
		((System.ComponentModel.ISupportInitialize) (this.monthComboEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize) (this.forEveryDropDown)).BeginInit();
		base.SuspendLayout();
		// 
		// iactivityCriteria
		// 
		((System.Windows.Forms.Control) (this.iactivityCriteria)).BackColor=System.Drawing.SystemColors.ControlDark;
		((System.Windows.Forms.Control) (this.iactivityCriteria)).Controls.Add(this.monthComboEditor);
		((System.Windows.Forms.Control) (this.iactivityCriteria)).Controls.Add(this.monthLabel);
		((System.Windows.Forms.Control) (this.iactivityCriteria)).Dock=System.Windows.Forms.DockStyle.Top;
		((System.Windows.Forms.Control) (this.iactivityCriteria)).Location=new System.Drawing.Point(0,0);
		((System.Windows.Forms.Control) (this.iactivityCriteria)).Name=StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
		((System.Windows.Forms.Control) (this.iactivityCriteria)).Size=new System.Drawing.Size(560,24);
		((System.Windows.Forms.Control) (this.iactivityCriteria)).TabIndex=0;
		// 
		// monthComboEditor
		// 
		((Infragistics.Win.UltraWinEditors.UltraComboEditor) (this.monthComboEditor)).DropDownStyle=Infragistics.Win.DropDownStyle.DropDown;
		this.monthComboEditor.Location=new System.Drawing.Point(56,0);
		this.monthComboEditor.Name=StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
		this.monthComboEditor.TabIndex=3;
		// 
		// monthLabel
		// 
		((System.Windows.Forms.Control) (this.monthLabel)).Font=new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		((System.Windows.Forms.Control) (this.monthLabel)).ForeColor=System.Drawing.SystemColors.ControlLightLight;
		((System.Windows.Forms.Control) (this.monthLabel)).Location=new System.Drawing.Point(8,0);
		((System.Windows.Forms.Control) (this.monthLabel)).Name=StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
		((System.Windows.Forms.Control) (this.monthLabel)).Size=new System.Drawing.Size(40,23);
		((System.Windows.Forms.Control) (this.monthLabel)).TabIndex=2;
		((System.Windows.Forms.Control) (this.monthLabel)).Text=StringDecoder.DecodeString("\u000C3?-`");
		this.monthLabel.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// forEveryDropDown
		// 
		this.forEveryDropDown.SetLayoutKey((string) null);
		this.forEveryDropDown.Location=new System.Drawing.Point(232,56);
		this.forEveryDropDown.Name=StringDecoder.DecodeString("7\u000E37?\u00192;(.\u001D(3>");
		this.forEveryDropDown.SetCaption((string) null);
		this.forEveryDropDown.SetShowGroupByBox(true);
		this.forEveryDropDown.ShowRowNumbers=true;
		this.forEveryDropDown.Size=new System.Drawing.Size(320,120);
		this.forEveryDropDown.SupportsPrioritization=false;
		this.forEveryDropDown.TabIndex=1;
		// 
		// TimeChartInfoForm
		// 
		base.Controls.Add(this.forEveryDropDown);
		base.Controls.Add(this.iactivityCriteria);
		this.AllowColorInRowCellAppearance=true;
		base.Name=StringDecoder.DecodeString("\u000E37?\u00192;(.\u000C3?-");
		this.SetListCaption(StringDecoder.DecodeString("\u000E37?\u00192;(.)"));
		this.SetItemCaption(StringDecoder.DecodeString("\u000E37?\u00192;(."));
		base.Size=new System.Drawing.Size(560,240);
		((System.Windows.Forms.Control) (this.iactivityCriteria)).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) (this.monthComboEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize) (this.forEveryDropDown)).EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// The handler is created once for the type, before any instance can route a command.
	/// </summary>
	static TimeChartInfoForm() {
		routeECHO=new AttributeCommandHandler(typeof(TimeChartInfoForm),(MethodInvokeHandler)null,ChildView.BaseRegistration);
	}
}

public partial class TimeChartMainForm:CompositeViewContainer {
	public TimeChartMainForm(ViewContext @this):base(@this) {
		InitializeComponent();
		RegisterToolbarsManager(ToolbarsManager);
	}

	protected override ChildView CreateChildView(ViewContext @this) {
		// The new child is kept in view, parented to this container and docked to fill it.
		view=new TimeChartInfoForm(@this);
		view.Parent=this;
		view.Dock=DockStyle.Fill;

		return view;
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components!=null) {
			components.Dispose();
		}
		
		base.Dispose(disposing);
	}

	/// <summary>
	/// A fixed value of 10 is returned for every instance.
	/// </summary>
	public override Object ModelViewContainerId {
		get {
			return 10;
		}
	}

	#region Windows Forms Designer Generated Code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.components=new System.ComponentModel.Container();
		this.ToolbarsManager=new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.ultraToolbarsDockArea1=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.companyLabel=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.mileageLabel=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea=new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize) (this.ToolbarsManager)).BeginInit();
		base.SuspendLayout();
		// 
		// ToolbarsManager
		// 
		this.ToolbarsManager.DockWithinContainer=this;
		this.ultraToolbarsDockArea1.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.ultraToolbarsDockArea1.BackColor=System.Drawing.SystemColors.Control;
		this.ultraToolbarsDockArea1.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.ultraToolbarsDockArea1.ForeColor=System.Drawing.SystemColors.ControlText;
		this.ultraToolbarsDockArea1.Location=new System.Drawing.Point(0,0);
		this.ultraToolbarsDockArea1.Name=StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.ultraToolbarsDockArea1.Size=new System.Drawing.Size(0,263);
		this.ultraToolbarsDockArea1.ToolbarsManager=this.ToolbarsManager;
		this.companyLabel.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.companyLabel.BackColor=System.Drawing.SystemColors.Control;
		this.companyLabel.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.companyLabel.ForeColor=System.Drawing.SystemColors.ControlText;
		this.companyLabel.Location=new System.Drawing.Point(292,0);
		this.companyLabel.Name=StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.companyLabel.Size=new System.Drawing.Size(0,263);
		this.companyLabel.ToolbarsManager=this.ToolbarsManager;
		this.mileageLabel.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.mileageLabel.BackColor=System.Drawing.SystemColors.Control;
		this.mileageLabel.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.mileageLabel.ForeColor=System.Drawing.SystemColors.ControlText;
		this.mileageLabel.Location=new System.Drawing.Point(0,0);
		this.mileageLabel.Name=StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.mileageLabel.Size=new System.Drawing.Size(292,0);
		this.mileageLabel.ToolbarsManager=this.ToolbarsManager;
		this.bottomDockArea.AccessibleRole=System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor=System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition=Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor=System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location=new System.Drawing.Point(0,263);
		this.bottomDockArea.Name=StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size=new System.Drawing.Size(292,0);
		this.bottomDockArea.ToolbarsManager=this.ToolbarsManager;
		this.AutoScaleBaseSize=new System.Drawing.Size(5,13);
		base.ClientSize=new System.Drawing.Size(292,263);
		base.Controls.Add(this.ultraToolbarsDockArea1);
		base.Controls.Add(this.companyLabel);
		base.Controls.Add(this.mileageLabel);
		base.Controls.Add(this.bottomDockArea);
		base.Name=StringDecoder.DecodeString("\u000E37?\u00192;(.\u000C3?-\u001954.;34?(");
		this.Text=StringDecoder.DecodeString("\u000E37?z\u00192;(.)");
		((System.ComponentModel.ISupportInitialize) (this.ToolbarsManager)).EndInit();
		base.ResumeLayout(false);
	}
	#endregion
}
