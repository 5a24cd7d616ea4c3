/*
 * A scheduling tab for a task record that keeps three duration entries and a total in step, checks
 * three value boxes before saving, and edits the task's resource assignments through a dialog. The
 * constructor sets up six horizontal layouts that spread each panel's parts by equal weight.
 * Changing any single duration recomputes the total. A total typed by the user is copied into all
 * three durations when the total box loses focus. Two flags keep the programmatic total update
 * from counting as a user edit. Before an assignment is added or moved to another resource, the
 * cloned database is checked for an existing one for the same task and resource.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;
using Dalriza.Common.Layout;

public partial class TaskSchedulingForm : RecordDetailForm3.FormTabBase
{
	private IContainer components = null;
	private SpringerLayout constraintLayout;
	private SpringerLayout durationLayout;
	private SpringerLayout startLayout;
	private SpringerLayout finishLayout;
	private SpringerLayout actualLayout;
	private SpringerLayout notesLayout;
	/// <summary>
	/// True only while IsDetailsEnabled writes the computed total, so OnTotalDurationTextChanged
	/// can tell that write apart from typing.
	/// </summary>
	private bool isUpdatingDurations = false;
	/// <summary>
	/// Set when the user types in the total box, and consumed and cleared in OnTotalDurationLeave.
	/// </summary>
	private bool durationsEdited = false;

	public TaskSchedulingForm()
	{
		// Must run first, because the panels and parts handed to the layouts below are created
		// there.
		InitializeComponent();

		// Each part is added with the same weight 1d. Three-part panels therefore share space
		// evenly three ways, and the actual and notes panels two ways.
		constraintLayout = new SpringerLayout();
		constraintLayout.SetOrientation(SpringerOrientation.Horizontal);
		constraintLayout.SetContainer(constraintPanel);
		constraintLayout.AddControl(constraintPart1, 1d);
		constraintLayout.AddControl(constraintPart2, 1d);
		constraintLayout.AddControl(constraintPart3, 1d);

		durationLayout = new SpringerLayout();
		durationLayout.SetOrientation(SpringerOrientation.Horizontal);
		durationLayout.SetContainer(durationPanel);
		durationLayout.AddControl(durationPart1, 1d);
		durationLayout.AddControl(durationPart2, 1d);
		durationLayout.AddControl(durationPart3, 1d);

		startLayout = new SpringerLayout();
		startLayout.SetOrientation(SpringerOrientation.Horizontal);
		startLayout.SetContainer(startPanel);
		startLayout.AddControl(startPart1, 1d);
		startLayout.AddControl(startPart2, 1d);
		startLayout.AddControl(startPart3, 1d);

		finishLayout = new SpringerLayout();
		finishLayout.SetOrientation(SpringerOrientation.Horizontal);
		finishLayout.SetContainer(finishPanel);
		finishLayout.AddControl(finishPart1, 1d);
		finishLayout.AddControl(finishPart2, 1d);
		finishLayout.AddControl(finishPart3, 1d);

		actualLayout = new SpringerLayout();
		actualLayout.SetOrientation(SpringerOrientation.Horizontal);
		actualLayout.SetContainer(actualPanel);
		actualLayout.AddControl(actualPart1, 1d);
		actualLayout.AddControl(actualPart2, 1d);

		notesLayout = new SpringerLayout();
		notesLayout.SetOrientation(SpringerOrientation.Horizontal);
		notesLayout.SetContainer(notesPanel);
		notesLayout.AddControl(notesPart1, 1d);
		notesLayout.AddControl(notesPart2, 1d);
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		initialFocusBox.Focus();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		// Clears before binding so a repeated call does not duplicate TaskConstraintType entries.
		// The grid is registered with the base form here.
		constraintTypeCombo.Items.Clear();
		EnumBinder.Bind(constraintTypeCombo, typeof(TaskConstraintType));
		RegisterRecordGrid(assignmentGrid);
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}

		// The three boxes are checked in order and the first failure stops validation. A
		// TimeChartArea failure takes its text from IsDetailsEnabled(), while any other exception
		// shows its Message. The failing box gets its text selected and the focus so the user can
		// retype at once. TimeChartArea must be caught before Exception, or its branch would never
		// run.
		try
		{
			AssignmentCodes.Validate(firstValueBox.Text);
		}
		catch (TimeChartArea ex)
		{
			DialogHelper.ShowMessage(ex.IsDetailsEnabled(), StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			firstValueBox.SelectAll();
			firstValueBox.Focus();
			return false;
		}
		catch (Exception ex)
		{
			DialogHelper.ShowMessage(ex.Message, StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			firstValueBox.SelectAll();
			firstValueBox.Focus();
			return false;
		}

		try
		{
			AssignmentCodes.Validate(secondValueBox.Text);
		}
		catch (TimeChartArea ex)
		{
			DialogHelper.ShowMessage(ex.IsDetailsEnabled(), StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			secondValueBox.SelectAll();
			secondValueBox.Focus();
			return false;
		}
		catch (Exception ex)
		{
			DialogHelper.ShowMessage(ex.Message, StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			secondValueBox.SelectAll();
			secondValueBox.Focus();
			return false;
		}

		try
		{
			AssignmentCodes.Validate(thirdValueBox.Text);
		}
		catch (TimeChartArea ex)
		{
			DialogHelper.ShowMessage(ex.IsDetailsEnabled(), StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			thirdValueBox.SelectAll();
			thirdValueBox.Focus();
			return false;
		}
		catch (Exception ex)
		{
			DialogHelper.ShowMessage(ex.Message, StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			thirdValueBox.SelectAll();
			thirdValueBox.Focus();
			return false;
		}

		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Parses the three duration boxes, combines them through TaskRecord.CombineDurations and shows
	/// the total in the second box's units. The flag is cleared in finally, so a Parse exception
	/// cannot leave the total box permanently ignoring user edits.
	/// </summary>
	protected new void IsDetailsEnabled()
	{
		isUpdatingDurations = true;
		try
		{
			TimeDurationUnits firstUnits, secondUnits, thirdUnits;
			Duration first = Duration.Parse(firstDurationBox.Text, out firstUnits);
			Duration second = Duration.Parse(secondDurationBox.Text, out secondUnits);
			Duration third = Duration.Parse(thirdDurationBox.Text, out thirdUnits);
			Duration total = TaskRecord.CombineDurations(first, second, third);
			totalDurationBox.Text = total.Format(secondUnits);
		}
		finally
		{
			isUpdatingDurations = false;
		}
	}

	private void OnUseOverrideCheckedChanged(object sender, EventArgs e)
	{
		// Checking the box enables the total, the three durations and the override fields, and
		// makes the override text read-only. Unchecking reverses each of these.
		bool useOverride = useOverrideCheckBox.Checked;
		totalDurationBox.Enabled = useOverride;
		thirdDurationBox.Enabled = useOverride;
		overrideLabelBox.Enabled = useOverride;
		firstDurationBox.Enabled = useOverride;
		secondDurationBox.Enabled = useOverride;
		overrideDetailBox.Enabled = useOverride;
		overrideTextBox.ReadOnly = useOverride;
	}

	private void OnDetailChanged(object sender, EventArgs e)
	{
	}

	private void OnTotalDurationTextChanged(object sender, EventArgs e)
	{
		// Ignores changes made by the recompute, while the base reports IsDetailsEnabled, and
		// during loading, so only real typing marks the total as edited.
		if (isUpdatingDurations || base.IsDetailsEnabled() || base.IsLoading())
		{
			return;
		}
		durationsEdited = true;
	}

	private void OnTotalDurationLeave(object sender, EventArgs e)
	{
		// A typed total, for example 5, is written into all three duration boxes. Leaving without
		// typing copies nothing, because the flag is cleared every time.
		if (durationsEdited)
		{
			thirdDurationBox.Text = totalDurationBox.Text;
			secondDurationBox.Text = totalDurationBox.Text;
			firstDurationBox.Text = totalDurationBox.Text;
		}
		durationsEdited = false;
	}

	/// <summary>
	/// All three duration handlers share the same recompute, so an edit to any one box refreshes
	/// the total.
	/// </summary>
	private void OnFirstDurationChanged(object sender, EventArgs e)
	{
		this.IsDetailsEnabled();
	}

	private void OnSecondDurationChanged(object sender, EventArgs e)
	{
		this.IsDetailsEnabled();
	}

	private void OnThirdDurationChanged(object sender, EventArgs e)
	{
		this.IsDetailsEnabled();
	}

	/// <summary>
	/// Edits the activated row's assignment in a dialog seeded with its current resource and the
	/// project's resource pool. With no project, the pool is null. The duplicate check runs only
	/// when the resource changed, so saving a new value for the same resource does not collide with
	/// the row itself. On a duplicate, the row is left untouched.
	/// </summary>
	private void OnAssignmentGridRowActivated(object sender, NoteItemView.GridRowEventArgs e)
	{
		ResourceAssignment2 assignment = assignmentGrid.GetRecordFromRow(e.GetRow()) as ResourceAssignment2;
		if (assignment == null)
		{
			return;
		}

		object resourcePoolId = null;
		if (base.GetInformationForm().Project != null)
		{
			resourcePoolId = base.GetInformationForm().Project.ResourcePoolId;
		}

		using (AssignmentEditorDialog dialog = new AssignmentEditorDialog())
		{
			dialog.LoadResourceData(GetMainDatabase(), assignment.ResourceId, resourcePoolId);
			dialog.SetAssignment(assignment.Assignment);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				if (!assignment.ResourceId.Equals(dialog.GetResourceId()) && ResourceAssignment2.ExistsAssignment(GetClonedDatabase(), base.GetInformationForm().TaskId, dialog.GetResourceId()))
				{
					DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					assignment.TaskId = base.GetInformationForm().TaskId;
					assignment.ResourceId = dialog.GetResourceId();
					assignment.Assignment = dialog.GetAssignment();
				}
			}
		}
	}

	/// <summary>
	/// The dialog opens with no resource and assignment value -1. On OK, an existing assignment for
	/// this task and the chosen resource produces a warning. Otherwise a new ResourceAssignment2 is
	/// created on the cloned database and filled in.
	/// </summary>
	private void OnAddAssignmentClick(object sender, EventArgs e)
	{
		object resourcePoolId = null;
		if (base.GetInformationForm().Project != null)
		{
			resourcePoolId = base.GetInformationForm().Project.ResourcePoolId;
		}

		using (AssignmentEditorDialog dialog = new AssignmentEditorDialog())
		{
			dialog.LoadResourceData(GetMainDatabase(), null, resourcePoolId);
			dialog.SetAssignment(-1);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				if (ResourceAssignment2.ExistsAssignment(GetClonedDatabase(), base.GetInformationForm().TaskId, dialog.GetResourceId()))
				{
					DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					ResourceAssignment2 assignment = new ResourceAssignment2(GetClonedDatabase());
					assignment.TaskId = base.GetInformationForm().TaskId;
					assignment.ResourceId = dialog.GetResourceId();
					assignment.Assignment = dialog.GetAssignment();
				}
			}
		}
	}
}
