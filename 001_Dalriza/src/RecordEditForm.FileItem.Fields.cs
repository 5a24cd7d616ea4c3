using System.Windows.Forms;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The controls of the links and files form (210) that its InitializeComponent creates.
/// </summary>
public partial class RecordEditForm
{
	private System.ComponentModel.IContainer components;
	private UltraStatusBar ultraStatusBar;
	private UltraToolbarsManager ultraToolbarsManager1;
	private Panel mainPanel;
	private RecordDetailPanel organizerGeneralView;
	private UltraToolbarsDockArea leftDockArea;
	private UltraToolbarsDockArea rightDockArea;
	private UltraToolbarsDockArea mileageLabel;
	private UltraToolbarsDockArea bottomDockArea;
	private TabStrip mainTabStrip;
	private TabStripPage generalTabPage;
}
