using System;

// The tag a week block gives the appointments scheduled for it (ProjectBlockSchedulePanel):
// the id of its project time commitment record, which RefreshScheduledTime matches.
public partial class TaskRecord
{
	/// <summary>Writes the block's time commitment into its commitment record and returns that record's id (empty without one).</summary>
	public Guid SaveToDatabase()
	{
		SaveTimeCommitment();
		return timeCommitmentProject != null ? (Guid)timeCommitmentProject.RecordId : Guid.Empty;
	}
}
