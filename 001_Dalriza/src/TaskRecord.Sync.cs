using System;

/// <summary>
/// What the mail client task sync reads and sets on a task.
/// </summary>
public partial class TaskRecord
{
	public DateTime GetModifiedDate()
	{
		return this.DateModified;
	}

	public void SetModifiedDate(DateTime value)
	{
		this.DateModified = value;
	}

	protected override void OnRecordChanged()
	{
		this.DateModified = DateTime.Now;
	}

	/// <summary>The name of the task's project; empty for a task without one.</summary>
	public string FullProjectName
	{
		get { return this.Project != null ? this.Project.Name : string.Empty; }
	}

	/// <summary>Flags the task (its focus mark) so that the user compares it with the mail client's copy.</summary>
	public void FlagForManualComparison()
	{
		this.Focus = true;
	}
}
