/*
 * Edits one task in a panel with a detail tab and an assigned-resources grid. LoadData copies the
 * task's fields into controls. On a full load it also copies the task's assignment rows from the
 * document database into a cloned database, so the grid and the add and edit dialogs work on the
 * clone. Summary tasks have their effort, cost, date and constraint controls made read-only.
 * Before adding or changing an assignment, the form checks the clone for an existing pair of task
 * and resource.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskScheduling;
using Dalriza.Record;

public partial class TaskDetailsForm : RecordDetailForm3.RecordDetailFormPanel {
	/// <summary>
	/// Assignments of this task, read from the cloned database; built only when LoadData runs with
	/// fLoadData set, and used as the grid's Source.
	/// </summary>
	private TaskAssignmentCollection taskAssignments;

	public TaskDetailsForm() : base() { 
		this.InitializeComponent();
	}

	protected override void OnLoad(EventArgs e) {
		base.OnLoad(e);
	}

	protected override void InitializeControls() {
		base.InitializeControls();

		// Fills the combo from TaskConstraintType, then removes three values so they cannot be
		// chosen here.
		this.cboConstraintType.Items.Clear();
		EnumBinder.AddCustomizedItems(this.cboConstraintType, typeof(TaskConstraintType));
		this.cboConstraintType.RemoveMatchingItems(TaskConstraintType.AsLateAsPossible);
		this.cboConstraintType.RemoveMatchingItems(TaskConstraintType.FinishNoEarlier);
		this.cboConstraintType.RemoveMatchingItems(TaskConstraintType.MustEndOn);

		this.RegisterRecordGrid(this.assignmentsGrid);
	}

	protected override void LoadData(bool fLoadData) {
		base.LoadData(fLoadData);

		TaskRecord t = this.GetRecord();
		// Runs the record's consistency check before any field is read, so the controls show the
		// checked values.
		t.PerformConsistencyCheck();

		this.ctlActualStart.SetDate(t.ActualStartDate, t.HasActualStartDate);
		this.ctlActualFinish.SetDate(t.CompletedDate, t.HasCompletedDate);
		this.txtExpectedEffortHours.Text = t.ExpectedEffortText;
		this.txtEffortLeftHours.Text = t.EffortLeftText;
		this.txtDuration.Text = t.DurationText;
		this.chkEffortDriven.Checked = t.EffortDriven;
		this.chkMilestone.Checked = t.IsMilestone;
		this.txtExpectedCostLow.Text = t.ExpectedCostLowText;
		this.txtExpectedCostHigh.Text = t.ExpectedCostHighText;
		this.txtActualCost.Text = t.ActualCostText;
		this.txtActualEffort.Text = t.ActualEffortText;

		this.cboConstraintType.SelectMatchingItem(t.ConstraintType, 0);
		this.ctlConstraintDate.SetDate(t.ConstraintDate, t.HasConstraintDate);
		
		this.txtWBS.Text = t.WBS;

		// Rows are copied into the clone and its table is registered first; then the collection is
		// built over the clone and filtered to this task's id before it becomes the grid source.
		if(fLoadData) {
			this.GetClonedDatabase().TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).CopyFrom(this.GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.TaskWorkResourcesTable), this.GetDetailRecordCriteria());
			this.RegisterRecordTable(this.GetClonedDatabase().TableOf(DataSetBase.RecordType.TaskWorkResourcesTable));

			this.taskAssignments = new TaskAssignmentCollection(this.GetClonedDatabase(), this.GetDetailRecordCriteria());
			this.taskAssignments.FilterOnTaskId(this.GetRecordId());
			
			this.assignmentsGrid.Source = this.taskAssignments;
			this.assignmentsGrid.LoadRecords(this.GetDocument().GetRecordView(6000L));
		}

		// This block runs after the effort-driven box is set, so its ReadOnly settings replace any
		// that the check box handler applied on load.
		if(t.IsSummary) {
			// summaries track effort, but they cannot be changed by the user.
			this.txtActualCost.ReadOnly = true;
			this.txtActualEffort.ReadOnly = true;
			this.ctlActualStart.ReadOnly = true;
			this.ctlConstraintDate.ReadOnly = true;
			this.cboConstraintType.ReadOnly = true;
			this.txtExpectedCostHigh.ReadOnly = true;
			this.txtExpectedCostLow.ReadOnly = true;
			this.ctlActualFinish.ReadOnly = true;
			this.txtDuration.ReadOnly = true;
			this.txtExpectedEffortHours.ReadOnly = true;
			this.txtEffortLeftHours.ReadOnly = true;

		}
	}

	protected override void Dispose(bool disposing) {
		if(disposing) {
			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	//---------------------------------

	private void chkEffortDriven_CheckedChanged(object sender, System.EventArgs e) {
		// Effort fields are enabled only for effort-driven tasks, and duration is locked while the
		// box is checked.
		bool bEffortDriven = this.chkEffortDriven.Checked;
		this.txtExpectedEffortHours.Enabled = bEffortDriven;
		this.txtEffortLeftHours.Enabled = bEffortDriven;
		this.txtActualEffort.Enabled = bEffortDriven;
		this.txtDuration.ReadOnly = bEffortDriven;
	}

	private void txtBaselineHours_TextChanged(object sender, System.EventArgs e) {
	}

	private void assignmentsGrid_DoubleClickCell(object sender, Dalriza.Windows.Forms.GridClickEventArgs e) {
		// Rows that are not ResourceAssignment items are ignored.
		ResourceAssignment ta = this.assignmentsGrid.GetItem(e.RowIndex) as ResourceAssignment;
		if(ta != null) {
			object resourcePoolId = null;
			
			if(this.GetRecord().Project != null) {
				resourcePoolId = this.GetRecord().Project.ResourcePoolId;
			}

			using(EditTaskAssignmentFrm frm = new EditTaskAssignmentFrm()) {

				// The dialog is given the current resource and assignment; on OK, PageNumber holds
				// the chosen resource id and TabPageIndex the assignment value.
				frm.LoadResourceData(this.GetMainDatabase(), ta.ResourceId, resourcePoolId);
				frm.TabPageIndex = ta.Assignment;

				if(frm.ShowDialog() != DialogResult.OK) {
					return;
				}

				// The duplicate check runs only when the resource changed, since keeping the same
				// resource would match this row itself; on a clash the row stays unchanged.
				if(!ta.ResourceId.Equals(frm.PageNumber) && ResourceAssignment.AssignmentExists(this.GetClonedDatabase(), this.GetRecord().TaskId, frm.PageNumber)) {
					SyncItemRecord.ShowMessage(SR.Message.TaskResourceMustBeReassigned, TXT.Error.InvalidData, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Writes go to the row in the cloned database, and Assignment passes through its
				// -1 floor.
				ta.TaskId = this.GetRecord().TaskId;
				ta.ResourceId = frm.PageNumber;
				ta.Assignment = frm.TabPageIndex;
			}
		}
	}

	/// <summary>
	/// Creates an assignment from the dialog; TabPageIndex starts at -1, which
	/// ResourceAssignment.SupportsResourceSharing treats as sharing.
	/// </summary>
	private void cmdAddShared_Click(object sender, System.EventArgs e) {
		object resourcePoolId = null;
		
		if(this.GetRecord().Project != null) {
			resourcePoolId = this.GetRecord().Project.ResourcePoolId;
		}

		using(EditTaskAssignmentFrm frm = new EditTaskAssignmentFrm()) {

			frm.LoadResourceData(this.GetMainDatabase(), null, resourcePoolId);
			frm.TabPageIndex = -1;

			// Cancel or an invalid resource id ends without changes.
			if(frm.ShowDialog() != DialogResult.OK || !RecordBase.IsValidId(frm.PageNumber)) {
				return;
			}

			if(ResourceAssignment.AssignmentExists(this.GetClonedDatabase(), this.GetRecord().TaskId, frm.PageNumber)) {
				SyncItemRecord.ShowMessage(SR.Message.TaskResourceMustBeReassigned, TXT.Error.InvalidData, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else {
			
				// The new assignment is built on the cloned database, not the main one.
				ResourceAssignment ta = new ResourceAssignment(this.GetClonedDatabase());
				ta.TaskId = this.GetRecord().TaskId;
				ta.ResourceId = frm.PageNumber;
				ta.Assignment = frm.TabPageIndex;
			}
		}
	}
}
