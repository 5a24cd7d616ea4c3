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
	private ContactHistoryEntry detailTabPage;
	private static AttributeCommandHandler formDescriptor;
	private HeaderGridPage headerGridPage;
	private ContactHistoryEntry headerTabPage;
	private ItemGridPage itemGridPage;
	private ContactHistoryEntry itemTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockAreaTool;
	private PurposeGridPage purposeGridPage;
	private ContactHistoryEntry purposeTabPage;
	private RecordGridPage2 recordGridPage;
	private ContactHistoryEntry recordTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockAreaTool;
	private StrategyPage2 strategyPage;
	private ContactHistoryEntry strategyTabPage;
	private ContactHistoryEntry tab10Page;
	private ContactHistoryEntry tab6Page;
	private ContactHistoryEntry tab7Page;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip1;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockAreaTool;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
	private ContactHistoryEntry visionTabPage;
	private System.Windows.Forms.Panel workspacePanel;
}
