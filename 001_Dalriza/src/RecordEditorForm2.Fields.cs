using System.Drawing;
using System.Windows.Forms;

// The designer fields of RecordEditorForm2 that its code sets up and uses.
public partial class RecordEditorForm2
{
	private BillingDetailsPage billingPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage billingTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
	private System.ComponentModel.Container components;
	private ContactsTab contactsTab;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage contactsTabPage;
	private System.Windows.Forms.Panel fillPanel;
	private TaskGeneralPage generalPage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage generalTabPage;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage linksTabPage;
	private static AttributeCommandHandler registration;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
	private TaskSchedulePage schedulePage;
	private ActiproSoftware.UIStudio.TabStrip.TabStripPage scheduleTabPage;
	private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
	private ActiproSoftware.UIStudio.TabStrip.TabStrip tabStrip;
	private TaskLinksTab taskLinksTab;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
	private bool isLoaded;
	private Dalriza.Achieve.PTA.TaskStatus initialState;
}
