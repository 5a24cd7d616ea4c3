/*
 * Task schedule tab that edits target, deferred, actual start, completed and constraint dates,
 * along with effort, duration, cost, percent complete, WBS and lead time. It also edits the task's
 * resource assignments in a grid. LoadData first makes the TaskRecord consistent and then fills
 * the controls. On the initial load only, it copies the task-work-resource rows into the form's
 * cloned database and binds a filtered assignment collection to the grid. SaveData writes the
 * controls back, storing DateTime.MinValue for any picker without a date, and then pushes the
 * grid's edits. Summary tasks have their schedule and cost fields made read-only.
 */
using System;
using Dalriza.Achieve.PTA;

public partial class TaskSchedulePage : 
	RecordDetailForm3.FormTabBase
{
	public TaskSchedulePage() : base()
	{
		components = null;
		InitializeComponent();

        // Each of the four SpringLayouts is horizontal, with one leading control and the remaining
        // controls added with the same weight of 1.0.
        ExpectedEffortFields = new SpringLayout();
        ExpectedEffortFields.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Horizontal);
        ExpectedEffortFields.SetLeadingControl(TBD_CheckBox);
        ExpectedEffortFields.AddControl(mdAverageLbl, 1.0);
        ExpectedEffortFields.AddControl(mdOptimisticLbl, 1.0);
        ExpectedEffortFields.AddControl(mdPessimisticLbl, 1.0);

        EffortLeftFields = new SpringLayout();
        EffortLeftFields.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Horizontal);
        EffortLeftFields.SetLeadingControl(effortLeftLeadControl);
        EffortLeftFields.AddControl(effortLeftControl1, 1.0);
        EffortLeftFields.AddControl(effortLeftControl2, 1.0);
        EffortLeftFields.AddControl(effortLeftControl3, 1.0);

        ExpectedCostFields = new SpringLayout();
        ExpectedCostFields.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Horizontal);
        ExpectedCostFields.SetLeadingControl(BillingAverage_LBL);
        ExpectedCostFields.AddControl(expectedCostControl1, 1.0);
        ExpectedCostFields.AddControl(expectedCostControl2, 1.0);

        PercentComplete_Container = new SpringLayout();
        PercentComplete_Container.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Horizontal);
        PercentComplete_Container.SetLeadingControl(PercentComplete_LBL);
        PercentComplete_Container.AddControl(AdjustPercent_Friendly_Button, 1.0);
        PercentComplete_Container.AddControl(Focus_Percent_Button, 1.0);
	}

	public void SetSummaryText(RecurrenceRule range)
	{
		// A null range shows a formatted fallback text; otherwise the range describes itself
		// through GetText.
		if (range == null)
		{
			dateRangeLabel.Text = TextFormatter.Format(StringDecoder.DecodeString("\u00145\u0008?9/((?49?"), StringDecoder.DecodeString(""));
		}
		else
		{
			dateRangeLabel.Text = range.GetText();
		}
	}

	protected override void OnLoad(System.EventArgs e)
	{
		// The start picker is focused only after the base load has finished.
		base.OnLoad(e);

		// Focus on first field
		targetStartPicker.Focus();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();

		// Clearing first means repeated initialization does not duplicate entries. The three
		// removed constraint types can then never be chosen on this page.
		constraintTypeField.Items.Clear();
		EnumBinder.AddCustomizedItems(constraintTypeField, typeof(TaskConstraintType));
		constraintTypeField.RemoveMatchingItems(TaskConstraintType.AsLateAsPossible);
		constraintTypeField.RemoveMatchingItems(TaskConstraintType.FinishNoEarlier);
		constraintTypeField.RemoveMatchingItems(TaskConstraintType.MustEndOn);
	}

	protected override void LoadData(bool initialLoad)
	{
		// Load supplied data
		base.LoadData(initialLoad);

		// Populate controls
		TaskRecord task =  this.GetInformationForm();

		// Ensure the record is consistent
		task.PerformConsistencyCheck();

        // Let's start with the dates
		targetStartPicker.SetDate(task.TargetStartDate, task.HasTargetStartDate);
		// Each picker gets its date plus the record's matching has-date flag, which SaveData
		// reverses by writing DateTime.MinValue for an empty picker.
		targetEndPicker.SetDate(task.TargetEndDate, task.HasTargetEndDate);
		deferredPicker.SetDate(task.DeferredDate, task.HasDeferredDate);
		actualStartPicker.SetDate(task.ActualStartDate, task.HasActualStartDate);
		completedPicker.SetDate(task.CompletedDate, task.HasCompletedDate);

		percentCompleteField.Text = task.PercentCompletedText;
		expectedEffortField.Text = task.ExpectedEffortText;
		effortLeftField.Text = task.EffortLeftText;
		durationField.Text = task.DurationText;
		Effort_Driven_Check.Checked = task.EffortDriven;
		Has_Is_Milestone_Checkbox.Checked = task.IsMilestone;

		expectedCostLowField.Text = task.ExpectedCostLowText;
		expectedCostHighField.Text = task.ExpectedCostHighText;
		actualCostField.Text = task.ActualCostText;
		actualEffortField.Text = task.ActualEffortText;
		// SelectMatchingItem is given 0 as the second argument.
		constraintTypeField.SelectMatchingItem(task.ConstraintType, 0);
		
		constraintDatePicker.SetDate(task.ConstraintDate, task.HasConstraintDate);

        // Now the WBS, if there is one
		wbsField.Text = task.WBS;

        // A task with no date range gets the fallback text from SetSummaryText.
        this.SetSummaryText(task.GetDateRange());

		leadTimeField.Text = task.LeadTimeText;

		// This runs once per form. The task-work-resource rows matching the detail criteria are
		// copied from the session database into the cloned one. The table is then registered with
		// the form, and a collection filtered on this task's id feeds the grid, so edits stay in
		// the clone.
		if (initialLoad)
		{
			// Load new data
			((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).CopyFrom(
				((DataSetBase)GetSession().GetDatabase()).TableOf(DataSetBase.RecordType.TaskWorkResourcesTable), GetDetailRecordCriteria());
			RegisterRecordTable(((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.TaskWorkResourcesTable));
			taskFilter =
				new TaskAssignmentCollection(GetClonedDatabase(), GetDetailRecordCriteria());

            // Bind data view to control
			taskFilter.FilterOnTaskId(GetRecordId());
			taskResourceGrid.SetRecordCollection(taskFilter);

			taskResourceGrid.SetRecordView(GetSession().GetRecordView(6000L));
		}

		// Summary tasks get their dates, effort, duration, cost and percent fields locked. Nothing
		// here unlocks them, so they stay read-only for the page's lifetime.
		if (task.IsSummary)
		{
			actualCostField.ReadOnly = true;
			actualEffortField.ReadOnly = true;
			actualStartPicker.ReadOnly = true;
			constraintDatePicker.ReadOnly = true;
			constraintTypeField.ReadOnly = true;
			expectedCostHighField.ReadOnly = true;
			expectedCostLowField.ReadOnly = true;
			completedPicker.ReadOnly = true;
			durationField.ReadOnly = true;
			expectedEffortField.ReadOnly = true;
			effortLeftField.ReadOnly = true;
			percentCompleteField.ReadOnly = true;
			targetEndPicker.ReadOnly = true;
			targetStartPicker.ReadOnly = true;
		}
	}

	protected override void SaveData()
	{
		base.SaveData();

		TaskRecord task = this.GetInformationForm();
		// Only the date part is kept, and DateTime.MinValue marks an unset date.
		task.TargetStartDate = targetStartPicker.HasDate ? targetStartPicker.Value.Date : DateTime.MinValue;
		task.TargetEndDate = targetEndPicker.HasDate ? targetEndPicker.Value.Date : DateTime.MinValue;
		task.DeferredDate = deferredPicker.HasDate ? deferredPicker.Value.Date : DateTime.MinValue;
		task.ActualStartDate = actualStartPicker.HasDate ? actualStartPicker.Value.Date : DateTime.MinValue;
		task.CompletedDate = completedPicker.HasDate ? completedPicker.Value.Date : DateTime.MinValue;
		task.PercentCompletedText = percentCompleteField.Text;
		task.ExpectedEffortText = expectedEffortField.Text;
		task.EffortLeftText = effortLeftField.Text;
		task.DurationText = durationField.Text;
		task.EffortDriven = Effort_Driven_Check.Checked;
		task.IsMilestone = Has_Is_Milestone_Checkbox.Checked;
		task.ExpectedCostLowText = expectedCostLowField.Text;
		task.ExpectedCostHighText = expectedCostHighField.Text;
		task.ActualCostText = actualCostField.Text;
		task.ActualEffortText = actualEffortField.Text;
		// With no selection, the record keeps its previous constraint type instead of being reset.
		if (constraintTypeField.HasSelectedValue())
			task.ConstraintType = (TaskConstraintType)constraintTypeField.GetSelectedValue();
		task.ConstraintDate = constraintDatePicker.HasDate ? constraintDatePicker.Value.Date : DateTime.MinValue;
		task.WBS = wbsField.Text;
		task.LeadTimeText = leadTimeField.Text;
		// Grid edits go to the assignment records after the task fields are written.
		taskResourceGrid.UpdateData();
	}

	protected override void Dispose(bool disposing)
	{
		// Dispose of controls if needed
		if (disposing && components != null)
		{
			// Components are disposed before the base class, which runs last.
			components.Dispose();
		}

		// base class last
		base.Dispose (disposing);
	}

	private void ShowEffortControls(object sender, System.EventArgs e)
	{
		// Effort-driven tasks enable the expected, remaining and actual effort fields and make
		// duration read-only. Otherwise duration is editable and the effort fields are disabled.
		bool effortDriven = Effort_Driven_Check.Checked;
		expectedEffortField.Enabled = effortDriven;
		effortLeftField.Enabled = effortDriven;
		actualEffortField.Enabled = effortDriven;
        durationField.ReadOnly = effortDriven;
	}

	private void ShowConstraintControls(object sender, System.EventArgs e)
	{
	}
}
