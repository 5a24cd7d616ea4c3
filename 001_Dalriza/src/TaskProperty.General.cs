/*
 * Edits a project's name, priority, status, keywords, start and finish dates and deadline on a tab
 * page. LoadData copies the project from GetRecordInformationForm into the controls, and SaveData
 * copies them back, storing DateTime.MinValue for any absent date. The start and finish dates are
 * kept only while the use-dates check box is ticked, and the deadline does not depend on it. The
 * public getters and setters let other code read or set the start date and deadline as currently
 * shown, before any save.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// This tab page displays the general settings of a record
/// and its schedule dates.
/// </summary>
public partial class GeneralTab : RecordDetailForm4.ParentFormTab
{
	private System.ComponentModel.IContainer	_ContainerInfo=null;
	/// <summary>
	/// Set true when the user clears the use-dates check box and false when the user ticks it.
	/// Changes made while data is being bound leave it unchanged.
	/// </summary>
	private	bool			_ScheduleAsActivity=false;

	public GeneralTab() : base()
	{
		this.InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		// Fills the status list from the ProjectStatus enum values, which LoadData then selects
		// from.
		EnumBinder.Bind(statusField, typeof(Dalriza.Achieve.PTA.ProjectStatus));
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		Project3 project = this.GetRecordInformationForm();
		cboViewElement.Text = project.Name;
		priorityField.Text = project.PriorityText;
		statusField.SelectMatchingItem(project.Status, 0);
		ximComboBox1.Text = project.Keywords;
		// Either date ticks the box. A project with only a deadline loads with it cleared.
		chkUseDates.Checked = project.HasPlannedStartDate || project.HasTargetEndDate;
		ximDateStart.SetDate(project.TargetStartDate, project.HasPlannedStartDate);
		ximDateFinish.SetDate(project.TargetEndDate, project.HasTargetEndDate);
		deadlineField.SetDate(project.Deadline, project.HasDeadline);
	}

	protected override void SaveData()
	{
		base.SaveData();

		Project3 project = this.GetRecordInformationForm();
		project.Name = cboViewElement.Text;
		project.PriorityText = priorityField.Text;
		// With nothing selected, the project keeps its previous status.
		if (statusField.SelectedItem != null)
			project.Status = (Dalriza.Achieve.PTA.ProjectStatus)statusField.GetSelectedValue();
		project.Keywords = ximComboBox1.Text;
		bool useDates = chkUseDates.Checked;
		// Example: box ticked and start picked stores only the date part. Box cleared stores
		// DateTime.MinValue even if the picker still holds a date.
		project.TargetStartDate = useDates && ximDateStart.HasDate ? ximDateStart.Value.Date : DateTime.MinValue;
		project.TargetEndDate = useDates && ximDateFinish.HasDate ? ximDateFinish.Value.Date : DateTime.MinValue;
		project.Deadline = deadlineField.HasDate ? deadlineField.Value.Date : DateTime.MinValue;
	}

	public void ShowItem(RecurrenceRule value)
	{
		// A null rule shows a formatted fallback text in place of a rule label.
		if(value==null) 
		{ 
			ximLabel0.Text=TextFormatter.Format(StringDecoder.DecodeString("\u00145\u0008?9/((?49?"),StringDecoder.DecodeString(" of")); 
			return; 
		}

		ximLabel0.Text=value.Label; 
	}

	/// <summary>The deadline the tab shows, saved or not (DateTime.MinValue: none).</summary>
	public DateTime GetDeadline()
	{
		return deadlineField.HasDate ? deadlineField.Value.Date : DateTime.MinValue;
	}

	/// <summary>The start date the tab shows, saved or not (DateTime.MinValue: none).</summary>
	public DateTime GetTargetStart()
	{
		// Uses the same rule as SaveData, so callers see what a save would store.
		return chkUseDates.Checked && ximDateStart.HasDate ? ximDateStart.Value.Date : DateTime.MinValue;
	}

	/// <summary>Shows the deadline (DateTime.MinValue: none).</summary>
	public void SetDeadline(DateTime date)
	{
		deadlineField.SetDate(date, RecordBase.IsValidDate(date));
	}

	/// <summary>Shows the start date (DateTime.MinValue: none), with the dates in use when there is one.</summary>
	public void SetTargetStart(DateTime date)
	{
		// A valid date ticks the box, but an invalid one leaves the box as it was.
		if (RecordBase.IsValidDate(date))
			chkUseDates.Checked = true;
		ximDateStart.SetDate(date, RecordBase.IsValidDate(date));
	}

	public new string GetCurrentRecord()
	{
		return cboViewElement.Text;
	}

	private void OnRecordChanged(object sender, RecordChangedArgs e)
	{
		LoadResultAreas();
	}

	private void	_Label7_Click(object sender, EventArgs e)
	{
		// Replaces the keywords text with the document's expansion of it.
		ximComboBox1.Text=this.GetDocument().ExpandCategoryText(ximComboBox1.Text);
	}
	
	private void XIDateChanged(object sender, EventArgs e)
	{
		this.UpdateMilestonesVisibility();
	}

	private void XIActiveChanged(object sender, EventArgs e)
	{
		this.UpdateMilestonesVisibility();
	}

	private void chkUseDates_CheckedChanged(object sender, EventArgs e)
	{
		// Only changes made outside data binding update _ScheduleAsActivity.
		if(!base.IsBindingData)
		{
			if(!chkUseDates.Checked)
			{
				_ScheduleAsActivity=true;
			}
			else
			{
				_ScheduleAsActivity=false;
			}
		}

		// The pickers follow the box in every case, including during binding.
		bool useDates=chkUseDates.Checked;
		ximDateStart.Enabled=useDates;
		ximDateFinish.Enabled=useDates;
	}
}
