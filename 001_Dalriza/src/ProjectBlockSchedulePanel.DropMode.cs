using System;

/// <summary>
/// The time chart picker and the placing of blocks of the project block scheduling page.
/// </summary>
public partial class ProjectBlockSchedulePanel
{
	/// <summary>Fills the time chart picker; the choice made meanwhile is not taken as the user's.</summary>
	private void LoadTimeChartPicker()
	{
		bool reading = inGetText;
		inGetText = true;
		try
		{
			FillTimeChartPicker(timeChartPicker);
		}
		finally
		{
			inGetText = reading;
		}
	}

	/// <summary>
	/// Starts placing a block on the calendar: the given one (put back after it could not be placed),
	/// or a new block of the current commitment as long as the interval size chosen (at most the time
	/// the commitment has left).
	/// </summary>
	protected virtual void EnterDropMode(ProjectAppointment block)
	{
		if (block == null)
		{
			if (currentCommitment == null)
				return;
			object interval = intervalSizePicker.GetSelectedValue();
			int minutes = ComputeBlockSize(interval != null ? Convert.ToInt32(interval) : 60, currentCommitment);
			DateTime start = DateTime.Today;
			block = new ProjectAppointment(currentCommitment, start, start.AddMinutes(minutes));
		}
		calendarView.BeginDragDropOperation(block);
		this.SetAppearanceEnabled(true);
	}
}
