using Dalriza.Record;
using Dalriza.Common;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

// The designer fields of RecordDetailForm4 that its code sets up and uses.
public partial class RecordDetailForm4
{
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage attachmentsTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockAreaTool;
	private System.ComponentModel.Container components;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage detailTabPage;
	private static AttributeCommandHandler formDescriptor;
	private HeaderGridPage headerGridPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage headerTabPage;
	private ItemGridPage itemGridPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage itemTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockAreaTool;
	private PurposeGridPage purposeGridPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage purposeTabPage;
	private RecordGridPage2 recordGridPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage recordTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockAreaTool;
	private StrategyPage2 strategyPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage strategyTabPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage tab10Page;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage tab6Page;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage tab7Page;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip1;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockAreaTool;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage visionTabPage;
	private System.Windows.Forms.Panel workspacePanel;
	private GeneralTab detailControl;
	private VisionStatementEditor visionSettingsControl;
	private ProjectResourceEditor tab6Control;
	private RecordGridForm tab7Control;
	private ProjectAttachmentsPage attachmentsControl;
	private DetailTabJ tab10Control;
	private bool stateFlag;
	private Dalriza.Achieve.PTA.ProjectStatus recordTypeCode;
}
