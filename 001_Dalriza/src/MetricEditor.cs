/*
 * Provides a detail-record tab for editing a metric. InitializeControls registers the history grid
 * and fills four combo boxes from enum types. Picking a target type enables only the inputs that
 * apply to it. Type or list changes rebuild the progress label from the stored record, the
 * selected metric type and a history view that is created on first use and then reused.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

public partial class MetricEditor : DetailRecordForm.DetailRecordTab {
	/// <summary>
	/// Contribution state starts at zero values, the current time and the cumulative entry type,
	/// all set before InitializeComponent builds the controls.
	/// </summary>
	public MetricEditor() {
		components = null;
		myGoalValue = 0;
		myContributionValue = 0;
		myContributionDate = DateTime.Now;
		myContributionType = MetricTrackingEntryType.Cumulative;
		this.InitializeComponent();
	}

	protected override void InitializeControls() {
		base.InitializeControls();
		RegisterRecordGrid(gridHistory);
		// Each combo is cleared before it is filled, so a second InitializeControls call does not
		// add duplicate entries.
		cboType.Items.Clear();
		ComboBinder.Populate(cboType, typeof(MetricType));
		cboTargetType.Items.Clear();
		ComboBinder.Populate(cboTargetType, typeof(MetricContributionTargetType));
		cboTargetCalcType.Items.Clear();
		ComboBinder.Populate(cboTargetCalcType, typeof(MetricContributionTargetAutoIncreaseType));
		cboTargetCalcStart.Items.Clear();
		ComboBinder.Populate(cboTargetCalcStart, typeof(AutoContributionTargetIncreaseFrom));
	}

	/// <summary>
	/// Does nothing unless the combo holds a listed item, so a typed or empty value leaves the
	/// enabled states as they were. For example, ByWeekday enables the seven day boxes and disables
	/// the rest; Automatic enables the standard value and the five calculation controls. Any other
	/// enum value leaves all three flags false, which disables every input.
	/// </summary>
	protected new void GetRecordTypeCode() {
		if(cboTargetType.IsItemInList()) {
			MetricContributionTargetType target_type = (MetricContributionTargetType)cboTargetType.GetSelectedItemEnum();
			bool standard = false;
			bool weekday = false;
			bool automatic = false;
			switch(target_type) {
				case MetricContributionTargetType.Default:
					standard = true;
					break;
				case MetricContributionTargetType.ByWeekday:
					weekday = true;
					break;
				case MetricContributionTargetType.Automatic:
					automatic = true;
					break;
			}
			// The standard value box serves both Default and Automatic targets.
			txtStandardTargetValue.Enabled = standard || automatic;
			mtxValueMonday.Enabled = weekday;
			mtxValueTuesday.Enabled = weekday;
			mtxValueWednesday.Enabled = weekday;
			mtxValueThursday.Enabled = weekday;
			mtxValueFriday.Enabled = weekday;
			mtxValueSaturday.Enabled = weekday;
			mtxValueSunday.Enabled = weekday;
			txtTargetCalcPercent.Enabled = automatic;
			cboTargetCalcStart.Enabled = automatic;
			cboTargetCalcType.Enabled = automatic;
			txtTargetCalcAmount.Enabled = automatic;
			txtTargetCalcMax.Enabled = automatic;
		}
	}

	protected new void GetRecordInformationForm() {
		// Begins with the record's stored type. A listed combo selection replaces it, so the label
		// reflects an unsaved choice.
		MetricType old_type = base.GetRecordInformationForm().Type;
		if(cboType.IsItemInList()) {
			old_type = (MetricType)cboType.GetSelectedItemEnum();
		}
		lblProgress.Text = MetricTask.GetDefaultProgressString(old_type, base.GetRecordInformationForm(), GetRecordId()).ToString();
	}

	#region Methods for Contribution control
	/// <summary>
	/// The history view is built once from the detail criteria, with a sort added and a filter on
	/// the base record id. Later calls return the cached instance.
	/// </summary>
	protected new MetricHistory GetRecordId() {
		if(myViewObject == null) {
			RecordSelectCriteria sc = GetDetailRecordCriteria().Copy();
			sc.AddSort(new RecordSelectSort(StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?"), true));
			myViewObject = new MetricHistory(GetClonedDatabase(), sc);
			myViewObject.FilterOnMetricId(base.GetRecordId());
		}
		return myViewObject;
	}
	#endregion

	#region IDisposable Members

	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	#region Event handling
	private void HandleTargetTypeClick(object sender, EventArgs e) {
		GetRecordTypeCode();
	}

	private void HandleExpandButtonClick(object obj, ListChangedEventArgs e) {
		// List-change notifications can arrive after the tab has been disposed, and in that case
		// the refresh is skipped.
		if(!IsDisposed) {
			GetRecordInformationForm();
		}
	}

	private void HandleTypeSelectionChange(object sender, System.EventArgs e) {
		if(!base.GetRecordTypeCode()) {
			GetRecordInformationForm();
		}
	}

	private void HandleUpdateMetricButtonClick(object sender, System.EventArgs e) {
		base.GetRecordInformationForm().UpdateMetric(null, base.GetRecordTypeCode().ClonedDatabase);
	}
	#endregion
}
