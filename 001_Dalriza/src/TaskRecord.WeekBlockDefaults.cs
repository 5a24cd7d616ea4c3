using System;
using Dalriza;
using Dalriza.Achieve.PTA;

// What the week schedule panel (ProjectBlockSchedulePanel) reads of the project behind a block:
// the block length the project asks for, and whether its appointments are private.
public partial class TaskRecord
{
	/// <summary>The project's block length (zero, which matches no interval, without a project).</summary>
	public Duration GetDefaultIntervalSize()
	{
		return new Duration(projectRecord != null && projectRecord.IsValid ? projectRecord.GetBlockLength() : 0);
	}

	/// <summary>Whether the project is marked private.</summary>
	public bool GetIsPrivate()
	{
		return projectRecord != null && projectRecord.IsValid && projectRecord.Sensitivity == ProjectSensitivity.Private;
	}
}
