using System;
using System.Windows.Forms;
using Dalriza.Command;

// The designer fields of the time chart view and its container that InitializeComponent builds
// and the code uses, and the view's constructor and command routing.
public partial class TimeChartInfoForm
{
	private static AttributeCommandHandler routeECHO;

	private System.Windows.Forms.Panel iactivityCriteria;
	private ChartSelectorCombo monthComboEditor;
	private System.Windows.Forms.Label monthLabel;
	private NoteItemView forEveryDropDown;

	public TimeChartInfoForm(ViewContext context) : base(context)
	{
		InitializeComponent();
	}
}

public partial class TimeChartMainForm
{
	private System.ComponentModel.Container components;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea companyLabel;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea mileageLabel;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
	private TimeChartInfoForm view;
}
